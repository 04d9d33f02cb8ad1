/*
 * Serializable per-level settings, edited in the Inspector: ball counts for advancing, paint
 * count, and speed and gravity limits.
 */
using UnityEngine;

[System.Serializable]
public class Level
{
    public int currentBallDone;
    public int countBallToNextLevel;

    public int numberPaintInCircle;
    public float maxSpeed;
    public float maxGravity;
    public float minTimeChangeGravity;
    public float maxTimeChangeGravity;
}
