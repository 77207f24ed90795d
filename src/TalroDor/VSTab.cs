/*
 * Declares VSTab with two values, Welcome and AdsSettings.
 */
using UnityEngine;
using UnityEditor;
using TalroDor;

namespace TalroDor {
	public enum VSTab {Welcome, AdsSettings}
}
