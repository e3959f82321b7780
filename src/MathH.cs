using UnityEngine;
/// <summary>
/// Класс математики. Вмещает в себя функции необходимые для работы с математикой.
/// </summary>
public class MathH
{
    /// <summary>
    /// Последовательное приближение переменной К значению. Motion. 
    /// </summary>
    /// <returns>The to value.</returns>
    /// <param name="currentVal">Current value.</param>
    /// <param name="endVal">End value.</param>
    /// <param name="step">Step.</param>
    public static float valueToValue(float currentVal, float endVal, float step){
        // The value only ever moves down by step, and only when it is above endVal. For example,
        // (10, 0, 3) gives 7.
        float endVar = currentVal;
        if (endVar > endVal) {
            endVar -= step;
        }
        // A result less than one step above endVal, or below it, becomes endVal. For example,
        // (6, 5, 3) gives 5 and (2, 0, 3) gives 0.
        if (endVar < endVal + step) {
            endVar = endVal;
        }

        return endVar;
    }
}
