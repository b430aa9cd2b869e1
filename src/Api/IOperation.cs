using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// An operation of a filter statement, such as Between.
/// </summary>
public interface IOperation
{
    /// <summary>
    /// Checks the values of a statement when it is added to a filter.
    /// </summary>
    /// <param name="values">The values to compare.</param>
    void Validate<TPropertyType>(TPropertyType[] values);

    /// <summary>
    /// Builds the boolean expression of the operation.
    /// </summary>
    /// <param name="member">The member expression of the property the statement runs against.</param>
    /// <param name="values">The values to compare.</param>
    /// <returns>the boolean expression.</returns>
    Expression GetExpression<TPropertyType>(MemberExpression member, TPropertyType[] values);
}
