using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// A filter of statements that is turned into an expression.
/// </summary>
public interface IFilter
{
    /// <summary>
    /// Adds a statement on the property of the expression.
    /// </summary>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="operation">The operation of the statement.</param>
    /// <param name="values">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    IFilterConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null);

    /// <summary>
    /// Adds a statement on the property of the name, dots allowed.
    /// </summary>
    /// <param name="propertyExpression">The name of the property the query will run against.</param>
    /// <param name="operation">The operation of the statement.</param>
    /// <param name="values">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    IFilterConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null);

    /// <summary>
    /// Builds the expression of the statements, joined left to right.
    /// </summary>
    /// <returns>the expression that matches the filter.</returns>
    Expression<Func<TClass, bool>> ToExpression<TClass>();
}

/// <summary>
/// Joins the statement just added to the next statement of an <see cref="IFilter"/>.
/// </summary>
public interface IFilterConnection
{
    /// <summary>Joins the next statement with And.</summary>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    IFilter And();

    /// <summary>Joins the next statement with Or.</summary>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    IFilter Or();
}
