/*
 * Supplies the Between overloads for IQueryFilterable<TClass>, where the receiver fixes TClass, so
 * the type arguments of the expression overloads can be inferred from the call. Each of the
 * sixteen methods calls filter.Add with a new Between and an array of bounds, built from two
 * separate values when they are given that way. Overloads without a connector return the
 * IQueryFilterableConnection<TClass> from Add. Those with one return IQueryFilterable<TClass>,
 * either by calling And() or Or() here or by passing the connector to an Add overload.
 */
using System;
using System.Linq.Expressions;

using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations
{
    public static class IQueryFilterable_TClass_BetweenExtensions
    {
        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            // Add returns an IQueryFilterableConnection<TClass>. Connector.And calls And() on it
            // and every other Connector value calls Or(), giving back IQueryFilterable<TClass> for
            // further conditions.
            var conn = filter.Add(propertyExpression, new Between(), value, options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            // Builds { value, value2 } in that order and forwards options and connector to Add
            // rather than calling And() or Or() here.
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options, connector);
        }
		
        /// <summary>
        /// Leaves the connection open: the caller continues with And() or Or() on the returned
        /// connection, as the connector overloads in this class do.
        /// </summary>
        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, options);
        }

        /// <summary>
        /// Two bounds become a two-element array. Because TClass is bound by the receiver, both
        /// type arguments can be inferred, e.g. filter.Between(x =&gt; x.Price, 10m, 20m, opts).
        /// </summary>
        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options);
        }		

        /// <summary>
        /// Forwards the array with no options or connector.
        /// </summary>
        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value);
        }

        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 });
        }		
		
        /// <summary>
        /// Passes null options to reach the Add overload that accepts a connector.
        /// </summary>
        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, null, connector);
        }

        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, null, connector);
        }		
		
		#region string overloads
		
        /// <summary>
        /// Name-based form of the first overload: the string reaches Add unchecked here, and only
        /// Connector.And selects And().
        /// </summary>
        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            var conn = filter.Add(propertyExpression, new Between(), value, options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        /// <summary>
        /// Packs the two values in argument order and passes options and connector on to the
        /// string-based Add.
        /// </summary>
        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options, connector);
        }
		
        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, options);
        }

        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, options);
        }		

        /// <summary>
        /// The array and name go to Add with nothing else, and the caller chooses the connection.
        /// </summary>
        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value);
        }

        public static IQueryFilterableConnection<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 });
        }		
		
        /// <summary>
        /// Null options with a connector, mirroring the expression overload of the same shape.
        /// </summary>
        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), value, null, connector);
        }

        /// <summary>
        /// Same as above, after packing value and value2 into a new two-element array.
        /// </summary>
        public static IQueryFilterable<TClass> Between<TClass, TPropertyType>(this IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new Between(), new TPropertyType[] { value, value2 }, null, connector);
        }			
		
		#endregion string overloads

    }
}
