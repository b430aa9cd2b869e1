using System.Linq.Expressions;

using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// A filter that keeps its statements in order, each joined to the next by its connector.
/// </summary>
/// <typeparam name="TClass">The class whose properties the statements run against.</typeparam>
public class Filter<TClass> : IFilter<TClass>
{
    private readonly List<Statement> statements = new();

    /// <inheritdoc/>
    public IFilterConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null)
    {
        return AddStatement(PropertyPath(propertyExpression), operation, values);
    }

    /// <inheritdoc/>
    public IFilterConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options = null)
    {
        return AddStatement(propertyExpression, operation, values);
    }

    IFilterConnection IFilter.Add<TItem, TPropertyType>(Expression<Func<TItem, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options)
    {
        return AddStatement(PropertyPath(propertyExpression), operation, values);
    }

    IFilterConnection IFilter.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions options)
    {
        return AddStatement(propertyExpression, operation, values);
    }

    /// <summary>
    /// Builds the expression of the statements, joined left to right, so a Or b And c is (a || b) &amp;&amp; c.
    /// An empty filter gives x =&gt; true.
    /// </summary>
    /// <returns>the expression that matches the filter.</returns>
    /// <exception cref="ArgumentException">A statement names a property that <typeparamref name="T"/> lacks.</exception>
    public Expression<Func<T, bool>> ToExpression<T>()
    {
        var parameter = Expression.Parameter(typeof(T), "x");
        Expression body = null;
        var connector = Connector.And;
        foreach (var statement in statements)
        {
            var member = (MemberExpression)statement.PropertyName.Split('.').Aggregate((Expression)parameter, Expression.PropertyOrField);
            var next = statement.Build(member);
            body = body == null ? next : connector == Connector.Or ? Expression.OrElse(body, next) : Expression.AndAlso(body, next);
            connector = statement.Connector;
        }
        return Expression.Lambda<Func<T, bool>>(body ?? Expression.Constant(true), parameter);
    }

    private Statement AddStatement<TPropertyType>(string propertyName, IOperation operation, TPropertyType[] values)
    {
        operation.Validate(values);
        var statement = new Statement(this, propertyName, member => operation.GetExpression(member, values));
        statements.Add(statement);
        return statement;
    }

    /// <summary>
    /// The member path of the lambda, so p =&gt; p.Home.City gives Home.City.
    /// </summary>
    private static string PropertyPath(LambdaExpression propertyExpression)
    {
        var names = new Stack<string>();
        for (var member = propertyExpression.Body as MemberExpression; member != null; member = member.Expression as MemberExpression)
        {
            names.Push(member.Member.Name);
        }
        return string.Join(".", names);
    }

    /// <summary>
    /// A statement of the filter, which is also the connection that Add returns to pick the join
    /// to the next statement. And is used where none is picked.
    /// </summary>
    private sealed class Statement(Filter<TClass> filter, string propertyName, Func<MemberExpression, Expression> build) : IFilterConnection<TClass>, IFilterConnection
    {
        public string PropertyName => propertyName;

        public Func<MemberExpression, Expression> Build => build;

        public Connector Connector { get; private set; }

        public IFilter<TClass> And()
        {
            Connector = Connector.And;
            return filter;
        }

        public IFilter<TClass> Or()
        {
            Connector = Connector.Or;
            return filter;
        }

        IFilter IFilterConnection.And() => And();

        IFilter IFilterConnection.Or() => Or();
    }
}
