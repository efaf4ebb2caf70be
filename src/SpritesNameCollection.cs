/*
 * Static tables of sprite names, chosen by position: seven snapshot sprites and a lock pair
 * ordered off, then on.
 */
using UnityEngine;

public class SpritesNameCollection    {
	public static  string[] gSnapSpriteName = {"main_state_snap_0", "main_state_snap_1", "main_state_snap_2", "main_state_snap_3", 
											   "main_state_snap_4", "main_state_snap_5", "main_state_snap_6"
											   };
	
	
	public static string[] gLockSpriteName = {"main_lock_off",  "main_lock_on"};
}
