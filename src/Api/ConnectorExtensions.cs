using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// Defines the Add forms that take the <see cref="Connector"/> to join to the next statement.
/// Each adds the statement and then joins with Or() for <see cref="Connector.Or"/> and And()
/// otherwise, the same as the Between overloads that call Or() or And() themselves.
/// </summary>
public static class ConnectorExtensions
{
    /// <summary>
    /// Adds a statement on the property of the expression and joins it to the next statement.
    /// </summary>
    /// <param name="filter">The fluent filter.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="operation">The operation of the statement.</param>
    /// <param name="values">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Add<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IFilterConnection conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <summary>
    /// Adds a statement on the property of the name and joins it to the next statement.
    /// </summary>
    /// <param name="filter">The fluent filter.</param>
    /// <param name="propertyExpression">The name of the property the query will run against.</param>
    /// <param name="operation">The operation of the statement.</param>
    /// <param name="values">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Add<TPropertyType>(this IFilter filter, string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IFilterConnection conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <inheritdoc cref="Add{TClass, TPropertyType}(IFilter, Expression{Func{TClass, TPropertyType}}, IOperation, TPropertyType[], IFilterStatementOptions, Connector)"/>
    public static IFilter<TClass> Add<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IFilterConnection<TClass> conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <inheritdoc cref="Add{TPropertyType}(IFilter, string, IOperation, TPropertyType[], IFilterStatementOptions, Connector)"/>
    public static IFilter<TClass> Add<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IFilterConnection<TClass> conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <inheritdoc cref="Add{TClass, TPropertyType}(IFilter, Expression{Func{TClass, TPropertyType}}, IOperation, TPropertyType[], IFilterStatementOptions, Connector)"/>
    public static IQueryFilterable Add<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IQueryFilterableConnection conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <inheritdoc cref="Add{TPropertyType}(IFilter, string, IOperation, TPropertyType[], IFilterStatementOptions, Connector)"/>
    public static IQueryFilterable Add<TPropertyType>(this IQueryFilterable filter, string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IQueryFilterableConnection conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <inheritdoc cref="Add{TClass, TPropertyType}(IFilter, Expression{Func{TClass, TPropertyType}}, IOperation, TPropertyType[], IFilterStatementOptions, Connector)"/>
    public static IQueryFilterable<TClass> Add<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IQueryFilterableConnection<TClass> conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <inheritdoc cref="Add{TPropertyType}(IFilter, string, IOperation, TPropertyType[], IFilterStatementOptions, Connector)"/>
    public static IQueryFilterable<TClass> Add<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options, Connector connector)
    {
        IQueryFilterableConnection<TClass> conn = filter.Add(propertyExpression, operation, values, options);
        return connector == Connector.Or ? conn.Or() : conn.And();
    }
}
