/*
 * Generic holder with a single list of T items.
 */
using System.Collections.Generic;
using UnityEngine;

public class Response<T>
{
    public List<T> list;
}
