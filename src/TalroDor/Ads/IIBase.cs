/*
 * Base contract for the ad interfaces: an Init call and a Name.
 */
using UnityEngine;

namespace TalroDor.Ads
{
    public interface IIBase
    {
        void Init();
        string Name();
    }
}
