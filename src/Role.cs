/*
 * Drives a character model shown inside a FairyGUI GoWrapper. Role reads clip lengths from the
 * model's Animator and plays the idle and relax animations. A RoleSpeak component added to the
 * model shows random speech lines on a roughly per-second tick and posts ROLE_RANDOM_ANI every 15
 * ticks. Each Role's constructor subscribes to that notification, so the speech component triggers
 * the relax-then-idle sequence. SetRoleObj must run before SetSpeak, and SetSpeak before the
 * speech accessors.
 */
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ZhuJieMian;

public class Role
{
    public GoWrapper m_wrapper;
    GameObject m_obj;
    Animator m_role_ani;
    public RoleSpeak m_speak;

    public static string Ani_idle = "daiji";
    public static string Ani_sad = "shangxin";
    public static string Ani_relax = "xiuxian";

    public float m_idleTime = 0;
    public float m_sadTime = 0;
    public float m_relaxTime = 0;

    public Role()
    {
        m_wrapper = new GoWrapper();

        NotificationCenter.DefaultCenter().AddObserver(this, p => { PlayRelax(); }, "ROLE_RANDOM_ANI");
    }

    public void SetRoleObj(GameObject obj)
    {
        m_obj = obj;
        m_role_ani = m_obj.GetComponentInChildren<Animator>();
        AnimatorTime();
    }

    void AnimatorTime()
    {
        if (m_role_ani == null)
        {
            return;
        }

        // Clips whose names match none of the three static names are ignored, and a name with no
        // clip leaves its length at 0.
        AnimationClip[] clips = m_role_ani.runtimeAnimatorController.animationClips;
        if (clips != null)
        {
            for (int i = 0; i < clips.Length; i++)
            {
                AnimationClip clip = clips[i];
                if (clip != null)
                {
                    if (clip.name == Ani_idle)
                    {
                        m_idleTime = clip.length;
                    }
                    else if (clip.name == Ani_sad)
                    {
                        m_sadTime = clip.length;
                    }
                    else if (clip.name == Ani_relax)
                    {
                        m_relaxTime = clip.length;
                    }
                }
            }
        }
    }

    public void PlayAni(string ani_name)
    {
        if (m_role_ani != null)
        {
            m_role_ani.Play(ani_name);
        }
    }

    //放松动作
    void PlayRelax()
    {
        PlayAni(Ani_relax);

        // Role is not a MonoBehaviour, so the wait runs on CoroutineManger's instance; idle
        // resumes after the relax clip's length.
        CoroutineManger.GetInstance().StartCoroutine(PlayIdle(m_relaxTime));
    }

    IEnumerator PlayIdle(float time)
    {
        yield return new WaitForSeconds(time);

        PlayAni(Ani_idle);

    }

    //设置说话
    public void SetSpeak(UI_home_text text, float time, float interval, List<string> speakData)
    {
        // Each call adds another RoleSpeak component to the model.
        m_speak = m_obj.AddComponent<RoleSpeak>();
        m_speak.SetSpeak(text, time, interval, speakData);
    }

    //说话是否展示
    public bool IsSpeakOpen()
    {
        return m_speak.m_speakOpen;
    }

    public void SpeakOpen(bool open)
    {
        m_speak.m_speakOpen = open;
    }

    public float SpeakInterval()
    {
        return m_speak.m_interval;
    }
}

public class RoleSpeak : MonoBehaviour
{
    UI_home_text m_text;
    List<string> m_speakData;
    float m_time = 0;
    float m_speakTime = 0;
    public float m_interval = 0;
    float m_speakInterval = 0;
    float m_intervalAni = 0;
    float m_aniTime = 0;
    float m_updateTime = 0;

    public bool m_speakOpen = false;

    public void SetSpeak(UI_home_text text, float time, float interval, List<string> speakData)
    {
        m_time = time;
        m_interval = interval;
        m_intervalAni = 15;
        m_text = text;
        m_speakData = speakData;

        m_text.visible = false;
    }

    void Update()
    {
        m_updateTime += Time.deltaTime;
        // Fires about once a second and drops the remainder over 1, so every counter in
        // UpdateHeroSpeak counts these ticks.
        if (m_updateTime > 1)
        {
            m_updateTime = 0;
            UpdateHeroSpeak();
        }
    }

    void UpdateHeroSpeak()
    {
        //抽风时间
        m_aniTime--;
        // m_aniTime starts at 0, so the first tick posts the animation notification at once; this
        // part runs even while speech is closed.
        if (m_aniTime <= 0)
        {
            m_aniTime = m_intervalAni;
            NotificationCenter.DefaultCenter().PostNotification("ROLE_RANDOM_ANI");
        }

        if (!m_speakOpen || m_text == null || m_speakData == null)
        {
            return;
        }

        //提示更新
        m_speakInterval--;
        // With time 3 and interval 10, the showing tick sets the countdown to 3 and the block
        // below drops it to 2 in the same tick, so the line stays up for three ticks.
        if (m_speakInterval <= 0)
        {
            m_speakTime = m_time;
            m_speakInterval = m_interval;
            m_text.visible = true;
            m_text.t_speakdata.Play();
            m_text.m_title.text = m_speakData[BXRandomUtil.Range(0, m_speakData.Count - 1)];
        }

        //持续更新
        if (m_text.visible)
        {
            m_speakTime--;
            if (m_speakTime <= 0)
            {
                // Closing clears m_speakOpen, so after one line nothing more shows until
                // SpeakOpen(true). Meanwhile the interval countdown pauses and later resumes where
                // it stopped.
                m_speakOpen = false;
                m_text.visible = false;
            }
        }
    }
}
