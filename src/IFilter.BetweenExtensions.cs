using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// Defines the <see cref="IFilter"/> based extensions for the <see cref="Between"/> operator.
/// </summary>
public static class IFilterBetweenExtensions
{
    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression , TPropertyType[] value, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        // This overload does not hand the connector to Add. It adds the statement first and then
        // picks the join on the returned connection. The two-value overload with the same
        // parameters passes the connector into Add instead. A change to how the join is chosen has
        // to be made in both styles, or the array and two-value forms will start to differ.
        IFilterConnection conn = filter.Add(propertyExpression, new Between() , value, options);
        // Any Connector value other than Or falls through to And, including a value cast from an
        // integer that has no named member. The result of Or() or And() is returned as IFilter, so
        // the caller can go straight on to the next statement.
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        // The two bounds are packed into a two-element array in call order, so value is element 0
        // and value2 is element 1. For example, 18 and 65 become {18, 65}. Nothing here checks
        // that value is smaller than value2, so reversed bounds reach Add unchanged. Unlike the
        // array overload above, the connector goes into Add rather than being applied afterwards.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, options, connector);
    }
    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options) where TClass : class
    {
        // The caller's array is passed on as it is. No length or null check happens here, so an
        // empty array, a single value, or three or more values all reach Add unchanged. The
        // connection is returned so that the caller chooses And or Or.
        return filter.Add(propertyExpression, new Between() , value, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options) where TClass : class
    {
        // The bounds are packed in call order as {value, value2} and passed along with the
        // caller's options. The connection is returned, leaving the join to the caller.
        return filter.Add(propertyExpression, new Between() , new[] { value, value2 }, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value) where TClass : class
    {
        // With no options parameter, null is passed in their place. Every overload that leaves out
        // options depends on Add accepting null here.
        return filter.Add(propertyExpression, new Between(), value, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        // The bounds are packed in call order as {value, value2}, and null stands for the options.
        // No check on the order of the bounds is made before Add.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        // Here the connector is passed to Add with null options. The array overload that also
        // takes options applies the connector itself through Or() or And(). Both styles appear in
        // this class, so keep them in step when either one changes.
        return filter.Add(propertyExpression, new Between() , value, null, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TClass, TPropertyType>(this IFilter filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        // The bounds are packed in call order, with null options and the connector passed into
        // Add.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
    {
        // The property is named by a string, so the compiler cannot check the name or that its
        // type matches TPropertyType. A misspelled name gets past this method. The join is picked
        // after Add, the same way as the expression overload with options and connector.
        IFilterConnection conn = filter.Add(propertyExpression, new Between() , value, options);
        // As in the expression form, every connector except Or gives And.
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TPropertyType>(this IFilter filter,
        string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
    {
        // Same as the expression form: {value, value2} in call order, with the property named by a
        // string, so the name is not checked when compiling.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, options, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
    {
        // The array goes to Add as given, with no length check in this method.
        return filter.Add(propertyExpression, new Between() , value, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TPropertyType>(this IFilter filter,
        string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
    {
        // The bounds are packed in call order as {value, value2}, with the caller's options.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType[] value)
    {
        // Null is passed for options, and the array goes on without any length check here.
        return filter.Add(propertyExpression, new Between() , value, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection Between<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType value, TPropertyType value2)
    {
        // The bounds are packed in call order as {value, value2}, with null in place of options.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TPropertyType>(this IFilter filter,
        string propertyExpression, TPropertyType[] value, Connector connector)
    {
        // The connector goes into Add with null options. This differs from the string overload
        // with options, which applies the connector after Add.
        return filter.Add(propertyExpression, new Between() , value, null, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter Between<TPropertyType>(this IFilter filter,
        string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
    {
        // The bounds are packed in call order, with null options and the connector passed into
        // Add.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null, connector);
    }
}
/// <summary>
/// Defines the <see cref="IFilter"/> based extensions for the <see cref="Between"/> operator.
/// </summary>
public static class IFilter_TClass_BetweenExtensions
{
    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        // The connection is typed on TClass, so Or() and And() return IFilter<TClass>. The next
        // statement in the chain can then still use expressions over TClass.
        IFilterConnection<TClass> conn = filter.Add(propertyExpression, new Between() , value, options);
        // Every connector except Or gives And, the same as the untyped overloads.
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        // The bounds are packed in call order as {value, value2}, and the connector is passed into
        // Add rather than applied afterwards. Because the filter is IFilter<TClass>, the result
        // stays typed on TClass.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, options, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options) where TClass : class
    {
        // The array goes to Add as given, with no length or null check in this method. The typed
        // connection is returned so the join can be chosen later.
        return filter.Add(propertyExpression, new Between() , value, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options) where TClass : class
    {
        // The bounds are packed in call order as {value, value2}, with the caller's options.
        return filter.Add(propertyExpression, new Between() , new[] { value, value2 }, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value) where TClass : class
    {
        // Null is passed for options, and the array reaches Add unchanged.
        return filter.Add(propertyExpression, new Between(), value, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        // The bounds are packed in call order, with null in place of options.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        // The connector goes into Add with null options, unlike the typed array overload with
        // options, which calls Or() or And() itself.
        return filter.Add(propertyExpression, new Between() , value, null, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        // The bounds are packed in call order, with null options and the connector passed into
        // Add.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        // TClass comes from the filter, not from the property, since the property is given only by
        // name. The TClass constraint is needed here so that the typed Add and the IFilter<TClass>
        // return type can be used.
        IFilterConnection<TClass> conn = filter.Add(propertyExpression, new Between() , value, options);
        // Every connector except Or gives And. The typed filter is returned so the chain keeps
        // TClass.
        return connector == Connector.Or ? conn.Or() : conn.And();
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        // The bounds are packed in call order. The property is named by a string, so it is not
        // checked against TClass when compiling.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, options, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType[] value, IFilterStatementOptions options) where TClass : class
    {
        // The array goes to Add as given, with no length check in this method.
        return filter.Add(propertyExpression, new Between() , value, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="options">The filter statement options.</param>
    /// <returns>the filter connection to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options) where TClass : class
    {
        // The bounds are packed in call order as {value, value2}, with the caller's options.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, options);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType[] value) where TClass : class
    {
        // Null is passed for options, and the array reaches Add unchanged.
        return filter.Add(propertyExpression, new Between() , value, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        // The bounds are packed in call order, with null in place of options.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The array of values to compare.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        // The connector goes into Add with null options. This differs from the string overload
        // with options, which applies the join after Add.
        return filter.Add(propertyExpression, new Between() , value, null, connector);
    }

    /// <summary>
    /// Between property values. 
    /// </summary>
    /// <param name="filter">The fluent filter - this is not modified but returned from the method to allow fluent based functionality.</param>
    /// <param name="propertyExpression">The expression to represent which property in the class the query will run against.</param>
    /// <param name="value">The first match of the range.</param>
    /// <param name="value2">The second match of the range.</param>
    /// <param name="connector">The connector class to join to the next statement.</param>
    /// <returns>the filter object to allow fluent statements to be built.</returns>
    public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        // The bounds are packed in call order, with null options and the connector passed into
        // Add. A new Between is created on each call, so no operator instance is shared between
        // statements.
        return filter.Add(propertyExpression, new Between() , new[]{value, value2}, null, connector);
    }
}
