/*
 * Declares shared enumerations for levels, wheel selection, game mode and menu screens; nothing
 * here has behavior.
 */
using UnityEngine;

public enum HouseRacersLevels { none, Track4, Garden, Attic, LivingRoom, Hills, Race2, Race3, Track5 }
public enum WheelPosition { Front, Back, All }
/// <summary>
/// Here none comes last, so an unset gamemode defaults to singleplayer, while an unset level
/// defaults to none.
/// </summary>
public enum gamemode { singleplayer, multiplayer_server, multiplayer_client, none }
public enum menus { intro, options, selectcar, selectlevel, selectplayername, selectnetwork, selectmultiplayertype, selectserver, selectclient, license_check, license_valid, license_invalid, update_check, update_available, update_unavailable, aboutbox, trialwarning, nomenu }
