/*
 * Declares enums for navigation modes, AI states, target movement kinds and screen-corner
 * alignments.
 */
using UnityEngine;

public enum NavMode { Third, Cockpit, None }
public enum AIState { Idle, Patrol, Attacking, TurnPosition }
public enum TargetBehavior { Static, Moving, Flying }
public enum Alignment { None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot }
