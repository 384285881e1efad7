/*
 * Rewrites expression trees through a delegate and uses that to merge two single-parameter
 * predicates into one, joined with && or ||. Replace swaps a node by reference, which is how each
 * lambda's own parameter gets swapped for a shared one.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    internal sealed class ExpressionDelegateVisitor : ExpressionVisitor
    {
        private readonly Func<Expression, Expression> _mVisitor;
        private readonly bool _mRecursive;

        public static Expression Visit(Expression exp, Func<Expression, Expression> visitor, bool recursive)
            => new ExpressionDelegateVisitor(visitor, recursive).Visit(exp);

        private ExpressionDelegateVisitor(Func<Expression, Expression> visitor, bool recursive)
        {
            if (visitor == null) throw new ArgumentNullException("visitor");
            _mVisitor = visitor;
            _mRecursive = recursive;
        }

        public override Expression Visit(Expression node)
        {
            // Recursive mode visits the children of whatever the delegate returns, whether it is a
            // replacement or the original node.
            if (_mRecursive) return base.Visit(_mVisitor(node));

            // Otherwise a node the delegate keeps is descended into, while a replacement is
            // returned as is, so its subtree is not rewritten again.
            var rv = _mVisitor(node);
            return ReferenceEquals(rv, node) ? base.Visit(rv) : rv;
        }
    }

    public static class SystemLinqExpressionsExpressionExtensions
    {
        public static Expression Visit(this Expression self, Func<Expression, Expression> visitor, bool recursive = false)
        => ExpressionDelegateVisitor.Visit(self, visitor, recursive);

        public static Expression Replace(this Expression self, Expression source, Expression target)
            => self.Visit(x => ReferenceEquals(x, source) ? target : x);

        public static Expression<Func<T, bool>> CombinarComAClausulaAnd<T>(
            this Expression<Func<T, bool>> self,
            Expression<Func<T, bool>> other)
        {
            // Each input lambda has its own parameter, so both bodies are rebound to this one; a
            // body left with its old parameter would refer to a parameter the new lambda does not
            // declare. Example: x => x.Id > 1 and y => y.Ativo give a => a.Id > 1 && a.Ativo.
            var p = Expression.Parameter(typeof(T), "a");
            return Expression.Lambda<Func<T, bool>>(
                Expression.AndAlso(
                    self.Body.Replace(self.Parameters[0], p),
                    other.Body.Replace(other.Parameters[0], p)), p);
        }

        public static Expression<Func<T, bool>> CombinarComAClausulaOr<T>(
            this Expression<Func<T, bool>> self,
            Expression<Func<T, bool>> other)
        {
            var p = Expression.Parameter(typeof(T), "a");
            return Expression.Lambda<Func<T, bool>>(
                Expression.OrElse(
                    self.Body.Replace(self.Parameters[0], p),
                    other.Body.Replace(other.Parameters[0], p)), p);
        }
    }
}
