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
        // (10, 5, 3) gives 7. A value at or below endVal is returned unchanged.
        float endVar = currentVal;
        if (endVar > endVal) {
            endVar -= step;
        }
        // Any result below step becomes 0, whatever endVal is. For example, (2, 1, 3) gives 0.
        if (endVar < step) {
            endVar = 0;
        }

        return endVar;
    }
}
