using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// A query whose items are filtered by the statements added to it.
/// </summary>
public interface IQueryFilterable : IQueryable
{
    /// <summary>
    /// Adds a statement on the property of the expression.
    /// </summary>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="operation">The operation of the statement.</param>
    /// <param name="values">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the query filterable connection to allow fluent statements to be built.</returns>
    IQueryFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null);

    /// <summary>
    /// Adds a statement on the property of the name, dots allowed.
    /// </summary>
    /// <param name="propertyExpression">The name of the property the query will run against.</param>
    /// <param name="operation">The operation of the statement.</param>
    /// <param name="values">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the query filterable connection to allow fluent statements to be built.</returns>
    IQueryFilterableConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null);
}

/// <summary>
/// Joins the statement just added to the next statement of an <see cref="IQueryFilterable"/>.
/// </summary>
public interface IQueryFilterableConnection
{
    /// <summary>Joins the next statement with And.</summary>
    /// <returns>the query filterable to allow fluent statements to be built.</returns>
    IQueryFilterable And();

    /// <summary>Joins the next statement with Or.</summary>
    /// <returns>the query filterable to allow fluent statements to be built.</returns>
    IQueryFilterable Or();
}
