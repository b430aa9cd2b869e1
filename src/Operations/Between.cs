using System.Linq.Expressions;

using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations;

/// <summary>
/// The inclusive range operation: the property is at least the first value and at most the second.
/// The bounds are used in the order given, so a reversed pair matches nothing.
/// </summary>
public class Between : IOperation
{
    /// <summary>
    /// Refuses any count of values but two.
    /// </summary>
    /// <param name="values">The array of values to compare.</param>
    public void Validate<TPropertyType>(TPropertyType[] values)
    {
        if (values.Length != 2)
        {
            throw new ArgumentOutOfRangeException(nameof(values), values.Length, "Between takes two values.");
        }
    }

    /// <summary>
    /// Builds member &gt;= values[0] &amp;&amp; member &lt;= values[1].
    /// </summary>
    /// <param name="member">The member expression of the property the statement runs against.</param>
    /// <param name="values">The first and second match of the range.</param>
    /// <returns>the boolean expression.</returns>
    public Expression GetExpression<TPropertyType>(MemberExpression member, TPropertyType[] values)
    {
        return Expression.AndAlso(
            Expression.GreaterThanOrEqual(member, Expression.Constant(values[0], member.Type)),
            Expression.LessThanOrEqual(member, Expression.Constant(values[1], member.Type)));
    }
}
