/*
 * Static random helpers over UnityEngine.Random: inclusive integer ranges, fixed-precision float
 * ranges, a choice among several ranges, probability checks and weighted index picks. GetOneByPros
 * and GetByPros build on RandomFloat and on NormalizeProps, which scales weight arrays in place,
 * so the callers' arrays are changed.
 */
using UnityEngine;

public class RandomMgr
{
    private RandomMgr()
    {

    }

    /// <summary>
    /// [min,max]
    /// </summary>
    public static int RandomInt(int min, int max)
    {
        // The int overload of Random.Range excludes max, so adding 1 makes max reachable.
        return Random.Range(min, max + 1);
    }

    /// <summary>
    /// val=min,max,min,max 等，必须是成对的，随机范围之间成逻辑上的或关系
    /// </summary>
    public static int RandomInt(params int[] val)
    {
        int cnt = val.Length;

        if (cnt % 2 != 0)
        {
            Debug.LogError("随机范围个数错误！");
            return 0;
        }

        if (cnt == 2)
        {
            return RandomInt(val[0], val[1]);
        }
        else
        {
            // Each pair is chosen with equal chance whatever its width: for 1,3,10,20, both ranges
            // get half.
            int index = Random.Range(0, (cnt / 2));
            return RandomInt(val[index * 2], val[index * 2 + 1]);
        }
    }

    /// <summary>
    /// [min,max]，返回的数的小树个数最多为精度
    /// </summary>
    public static float RandomFloat(float min, float max, int precision = 2)
    {
        // Works in integer steps of 1/pow. For 0 to 1 at precision 2, pow is 100, and a draw of
        // 0.537 gives floor(101 × 0.537) = 54, so the result is 0.54. The float Random.Range can
        // return 1, and Min clamps that case to max2.
        int pow = (int)Mathf.Pow(10, precision);

        int min2 = Mathf.FloorToInt(min * pow);
        int max2 = Mathf.FloorToInt(max * pow);
        return (min2 + Mathf.Min(max2 - min2, Mathf.FloorToInt((max2 - min2 + 1) * Random.Range(0f, 1f)))) / (float)pow;
    }

    /// <summary>
    /// val=min,max,min,max 等，必须是成对的，随机范围之间成逻辑上的或关系
    /// </summary>
    public static float RandomFloat(float[] val, int precision = 2)
    {
        int cnt = val.Length;

        if (cnt % 2 != 0)
        {
            Debug.LogError("随机范围个数错误！");
            return 0;
        }

        if (cnt == 2)
        {
            return RandomFloat(val[0], val[1], precision);
        }
        else
        {
            int index = Random.Range(0, (cnt / 2));
            return RandomFloat(val[index * 2], val[index * 2 + 1], precision);
        }
    }

    /// <summary>
    /// 以概率pro返回true
    /// </summary>
    public static bool Probably(float pro)
    {
        if (pro <= 0)
        {
            return false;
        }
        if (pro >= 1)
        {
            return true;
        }
        return Random.Range(0f, 1f) <= pro;
    }

    /// <summary>
    /// 让此列表里的概率成1，等比缩放
    /// </summary>
    private static float[] NormalizeProps(float[] pros)
    {
        float sum = 0f;
        foreach (float item in pros)
        {
            sum += item;
        }
        for (int i = 0; i < pros.Length; i++)
        {
            // Divides the caller's array in place and returns the same reference.
            pros[i] /= sum;
        }
        return pros;


    }

    /// <summary>
    /// 选择一个序号随机，并以概率pros[序号]提供返回值
    /// normalize指定是否先将pros归一化（既让pros里全部数的和为1）再去随机一个序号
    /// 全局有效小数点后位数
    /// </summary>
    public static int GetOneByPros(float[] pros, bool normalize = true, int precision = 2)
    {
        if (normalize)
        {
            pros = NormalizeProps(pros);
        }

        float rand = RandomMgr.RandomFloat(0, 1f, precision);

        float cm = 0f;

        // Cumulative scan: the first index of nonzero weight whose running sum reaches rand wins.
        // For weights 0.2, 0.5, 0.3 and rand 0.6, it returns index 1.
        for (int i = 0; i < pros.Length; i++)
        {
            cm += pros[i];
            if (rand <= cm && pros[i] > 0)
            {
                return i;
            }
        }

        // Reached when rounding leaves the running sum below rand, or when unnormalized weights
        // sum to less than rand; the last index is returned even if its weight is zero.
        return pros.Length - 1;
    }

    /// <summary>
    /// 指定resNum 得到几个选项，repeat 选项是否可以重复  
    /// 那么这个函数以pros 里的概率取出repeat个下标，并返回下标  
    /// precision 
    /// </summary>        
    public static int[] GetByPros(float[] pros, int resNum = 1, bool repeat = false, int precision = 2)
    {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();

        // Without repeat, asking for more results than there are weights returns an empty array,
        // and the picks stop once every weight left is zero.
        if (resNum <= pros.Length | repeat)
        {
            if (repeat)
            {
                // Repeat picks normalize once and keep the weights unchanged, so an index can come
                // back.
                pros = NormalizeProps(pros);
            }

            int i = 0;

            for (int i2 = 0; i2 < resNum; i2++)
            {
                if (repeat)
                {
                    i = GetOneByPros(pros, false, precision);
                }
                else
                {

                    if (System.Array.TrueForAll(pros, p => p <= 0))
                    {
                        break;
                    }
                    i = GetOneByPros(pros, true, precision);
                    // Zeroing the pick removes it, and the next call renormalizes the rest: 0.2,
                    // 0.5, 0.3 after picking 1 becomes 0.4, 0, 0.6. This also changes the caller's
                    // array.
                    pros[i] = 0;
                }

                list.Add(i);
            }
        }
        return list.ToArray();
    }
}
