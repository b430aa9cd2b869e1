using System.Collections;
using System.Linq.Expressions;

using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// A query over a source whose items are filtered by the statements added to it so far.
/// </summary>
/// <typeparam name="TClass">The class of the source's items.</typeparam>
public class QueryFilterable<TClass> : IQueryFilterable<TClass>
{
    private readonly IQueryable<TClass> source;
    private readonly IFilter filter = new Filter<TClass>();

    /// <summary>
    /// Creates a query filterable over the source.
    /// </summary>
    /// <param name="source">The query to filter.</param>
    public QueryFilterable(IQueryable<TClass> source)
    {
        this.source = source;
    }

    private IQueryable<TClass> Filtered => source.Where(filter.ToExpression<TClass>());

    /// <inheritdoc/>
    public Type ElementType => typeof(TClass);

    /// <inheritdoc/>
    public Expression Expression => Filtered.Expression;

    /// <inheritdoc/>
    public IQueryProvider Provider => Filtered.Provider;

    /// <inheritdoc/>
    public IEnumerator<TClass> GetEnumerator() => Filtered.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <inheritdoc/>
    public IQueryFilterableConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null)
    {
        return new Connection(this, filter.Add(propertyExpression, operation, values, options));
    }

    /// <inheritdoc/>
    public IQueryFilterableConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null)
    {
        return new Connection(this, filter.Add(propertyExpression, operation, values, options));
    }

    IQueryFilterableConnection IQueryFilterable.Add<TItem, TPropertyType>(Expression<Func<TItem, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options)
    {
        return new Connection(this, filter.Add(propertyExpression, operation, values, options));
    }

    IQueryFilterableConnection IQueryFilterable.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options)
    {
        return new Connection(this, filter.Add(propertyExpression, operation, values, options));
    }

    /// <summary>
    /// Sets the join of the statement just added on the filter and returns the query filterable.
    /// </summary>
    private sealed class Connection(QueryFilterable<TClass> query, IFilterConnection connection) : IQueryFilterableConnection<TClass>, IQueryFilterableConnection
    {
        public IQueryFilterable<TClass> And()
        {
            connection.And();
            return query;
        }

        public IQueryFilterable<TClass> Or()
        {
            connection.Or();
            return query;
        }

        IQueryFilterable IQueryFilterableConnection.And() => And();

        IQueryFilterable IQueryFilterableConnection.Or() => Or();
    }
}
