/*
 * Reports a filter expression that breaks a limit. It keeps the offending Expression and the
 * reason, and builds its message from the reason's enum name and the limit. For a limit of 10, the
 * message ends with ": max 10".
 */
using System;

namespace GarlaDor.Filtering
{
    [Serializable]
    public sealed class InvalidFilterExpressionException : Exception
    {
        private readonly Expression _Expression;
        private readonly InvalidFilterExpressionExceptionReasonsType _InvalidFilterExpressionExceptionReasonsType;
        private readonly Expression _LeftExpression;
        private readonly OperatorType _OperatorType;
        private readonly Expression _RightExpression;

        public InvalidFilterExpressionException(Expression Expression, InvalidFilterExpressionExceptionReasonsType InvalidFilterExpressionExceptionReasonsType, int MaximumExpressionNumber) : base(InvalidFilterExpressionExceptionReasonsType.ToString() + ": max " + MaximumExpressionNumber.ToString())
        {
            _Expression = Expression;
            _InvalidFilterExpressionExceptionReasonsType = InvalidFilterExpressionExceptionReasonsType;
        }

        public Expression Expression
        {
            get { return _Expression; }
        }
        public InvalidFilterExpressionExceptionReasonsType InvalidFilterExpressionExceptionReasonsType
        {
            get { return _InvalidFilterExpressionExceptionReasonsType; }
        }
        public Expression LeftExpression
        {
            get { return _LeftExpression; }
        }
        public Expression RightExpression
        {
            get { return _RightExpression; }
        }
        public OperatorType OperatorType
        {
            get { return _OperatorType; }
        }
    }
}
