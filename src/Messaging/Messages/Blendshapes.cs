/*
 * Numbers 52 face-shape identifiers from 1 to 52 in one contiguous run.
 */
namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// No member has the value 0, so default(Blendshapes) names no shape and Enum.IsDefined returns
    /// false for it.
    /// </summary>
    public enum Blendshapes
    {
        /// <summary>
        /// Unsided shapes such as Brow_Inner_Up, Cheek_Puff and Jaw_Open stand alone, and most
        /// sided shapes come as a left value followed by a right value one higher.
        /// </summary>
        Brow_Inner_Up = 1,
        Brow_Down_Left = 2,
        Brow_Down_Right = 3,
        Brow_Outer_Up_Left = 4,
        Brow_Outer_Up_Right = 5,
        Eye_Look_Up_Left = 6,
        Eye_Look_Up_Right = 7,
        Eye_Look_Down_Left = 8,
        Eye_Look_Down_Right = 9,
        /// <summary>
        /// The look-out and look-in members break that pairing: out-left is 10, in-left 11,
        /// in-right 12 and out-right 13, so a right member is not always its left member plus one.
        /// </summary>
        Eye_Look_Out_Left = 10,
        Eye_Look_In_Left = 11,
        Eye_Look_In_Right = 12,
        Eye_Look_Out_Right = 13,
        Eye_Blink_Left = 14,
        Eye_Blink_Right = 15,
        Eye_Squint_Left = 16,
        Eye_Squint_Right = 17,
        Eye_Wide_Left = 18,
        Eye_Wide_Right = 19,
        Cheek_Puff = 20,
        Cheek_Squint_Left = 21,
        Cheek_Squint_Right = 22,
        Nose_Sneer_Left = 23,
        Nose_Sneer_Right = 24,
        Jaw_Open = 25,
        Jaw_Forward = 26,
        Jaw_Left = 27,
        Jaw_Right = 28,
        Mouth_Funnel = 29,
        Mouth_Pucker = 30,
        Mouth_Left = 31,
        Mouth_Right = 32,
        Mouth_Roll_Upper = 33,
        Mouth_Roll_Lower = 34,
        Mouth_Shrug_Upper = 35,
        Mouth_Shrug_Lower = 36,
        Mouth_Close = 37,
        Mouth_Smile_Left = 38,
        Mouth_Smile_Right = 39,
        Mouth_Frown_Left = 40,
        Mouth_Frown_Right = 41,
        Mouth_Dimple_Left = 42,
        Mouth_Dimple_Right = 43,
        Mouth_Upper_Up_Left = 44,
        Mouth_Upper_Up_Right = 45,
        Mouth_Lower_Down_Left = 46,
        Mouth_Lower_Down_Right = 47,
        Mouth_Press_Left = 48,
        Mouth_Press_Right = 49,
        Mouth_Stretch_Left = 50,
        Mouth_Stretch_Right = 51,
        Tongue_Out = 52
    }
}
