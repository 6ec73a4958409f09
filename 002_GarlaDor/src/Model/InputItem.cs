using System;

namespace GarlaDor.Model
{
    /// <summary>
    /// One input of a component: an object, a list of objects, a point or a list of points.
    /// </summary>
    [Serializable]
    public class InputItem
    {
        /// <summary>Kind of the input; the numbers are the host's.</summary>
        public enum InputTypeEnum
        {
            INPUT_1_OBJECT,
            INPUT_N_OBJECTS,
            INPUT_1_POINT,
            INPUT_2_POINTS,
            INPUT_POLYGON
        }

        private readonly object input;
        private readonly InputTypeEnum inputType;

        internal InputItem(object input, InputTypeEnum inputType)
        {
            this.input = input;
            this.inputType = inputType;
        }

        /// <summary>Kind of the input.</summary>
        public InputTypeEnum GetInputType()
        {
            return inputType;
        }

        /// <summary>The input: a ModelObject, a Point or an ArrayList of them, by its kind.</summary>
        public object GetData()
        {
            return input;
        }
    }
}
