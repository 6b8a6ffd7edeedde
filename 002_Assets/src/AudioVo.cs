/*
 * Plain data record for one sound: file name and path, level and priority, playback speed, start
 * delay and loop flag, lists of preloaded names, paths and clips, and a px/py position with
 * maxDistance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class AudioVo
    {
        public string fileName = "";
        public bool isScene;
        public int level;
        public int priority;
        public bool isBeginScene;
        public float speed = 1;
        public float delay_time = 0;
        public List<string> preFileNameList = new List<string>();
        public List<string> prePathList = new List<string>();
        public List<AudioClip> preClipList = new List<AudioClip>();
        public int px;
        public int py;
        public int maxDistance;
        public bool loop;
        public string path = "";
    }
}
