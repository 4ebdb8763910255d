// Stand-in for the iTween plug-in. Nothing calls GameController.Rotate, so RotateBy moves nothing.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum LoopType
    {
        loop
    }

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
    }
}
