/*
 * Sorts any IQueryable by a property named at run time. It builds the lambda p => p.Field from
 * expression trees and wraps the query's expression in a Queryable.OrderBy or OrderByDescending
 * call, so the provider treats it like a written sort. A null or empty name returns the query
 * unsorted.
 */
using System.Linq;
using System.Linq.Expressions;

namespace Pelnelix.Lib.Linq
{
    public static class Extensions
    {
        public static IQueryable<T> OrderByField<T>(this IQueryable<T> q, string sortField, bool desc)
        {
            if (string.IsNullOrEmpty(sortField)) return q;

            //Create a parameter to pass into the Lambda expression (Entity=>Entity.OrderByField).
            var parameter = Expression.Parameter(typeof(T), "p");

            var propertyAccess = Expression.Property(parameter, sortField);
            var orderByExpress = Expression.Lambda(propertyAccess, parameter);
            string command = desc ? "OrderByDescending" : "OrderBy";
            // The generic arguments are the element and property types; for example, sorting T by
            // an int property calls OrderBy<T,int>.
            var types = new[] { q.ElementType, orderByExpress.Body.Type };
            // Build the method call like: q.OrderBy(p ==> p.SortField)
            var methodCall = Expression.Call(typeof(Queryable), command, types, new Expression[] { q.Expression, orderByExpress });
            return q.Provider.CreateQuery<T>(methodCall);
        }
    }
}
