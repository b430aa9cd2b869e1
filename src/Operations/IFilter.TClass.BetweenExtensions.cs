/*
 * Adds a Between condition to a typed IFilter<TClass> through sixteen extension overloads, each of
 * which calls filter.Add with a new Between instance and an array of bounds. Eight pick the
 * property by expression and eight by string name. Within each group, the overloads differ by
 * whether the bounds come as an array or as two values, and by whether options and a connector are
 * given. Overloads without a connector return the IFilterConnection from Add so the caller chooses
 * And or Or; those with one return IFilter<TClass>, ready for the next condition.
 */
using System;
using System.Linq.Expressions;

using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations
{
    public static class IFilter_TClass_BetweenExtensions
    {
        /// <summary>
        /// Adds the bounds array as given, then picks the connection here. Connector.And calls
        /// And(), and any other Connector value yields Or(), so the result is already an
        /// IFilter&lt;TClass&gt; ready for the next condition.
        /// </summary>
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            var conn = filter.Add(propertyExpression, new Between(), value, options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        /// <summary>
        /// Packs value then value2 into a two-element array, so Between(x =&gt; x.Age, 18, 65,
        /// opts, Connector.And) sends { 18, 65 }. Unlike the array overload above, the connector
        /// goes to an Add overload rather than to And() or Or() called here.
        /// </summary>
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options, connector);
        }
		
        /// <summary>
        /// Returns Add's connection untouched so the caller chooses And or Or; the array's length
        /// and order are not checked here.
        /// </summary>
        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, options);
        }

        /// <summary>
        /// The bounds go into the array in argument order, value first and value2 second, with
        /// options forwarded unchanged.
        /// </summary>
        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options);
        }		

        /// <summary>
        /// Uses the Add overload that takes neither options nor a connector.
        /// </summary>
        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value);
        }

        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 });
        }		
		
        /// <summary>
        /// Passes null in place of options to reach the Add overload that takes a connector.
        /// </summary>
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, null, connector);
        }

        /// <summary>
        /// Same two-element packing as above, with null options and the connector handed on to Add.
        /// </summary>
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, null, connector);
        }		

		#region string overloads
		
        /// <summary>
        /// String counterpart of the first overload: the property name goes to Add as text with no
        /// check here, and the connector is chosen the same way, with only Connector.And giving
        /// And().
        /// </summary>
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            var conn = filter.Add(propertyExpression, new Between(), value, options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        /// <summary>
        /// Wraps value and value2, in that order, into a new array and forwards options and
        /// connector to the string-based Add.
        /// </summary>
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options, connector);
        }
		
        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, options);
        }

        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options);
        }		

        /// <summary>
        /// Plain string form: the array goes straight to Add without options, returning a
        /// connection for the caller to finish.
        /// </summary>
        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value);
        }

        public static IFilterConnection<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 });
        }		
		
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, null, connector);
        }

        /// <summary>
        /// Null options plus the connector, matching the expression overload that takes two values
        /// and a connector.
        /// </summary>
        public static IFilter<TClass> Between<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, null, connector);
        }			
		
		#endregion string overloads

    }
}
