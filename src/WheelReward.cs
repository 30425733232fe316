/*
 * Unity component holding one public integer chip reward, which Unity serializes and shows in the
 * Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class WheelReward : MonoBehaviour
{
    public int chipReward;
}
