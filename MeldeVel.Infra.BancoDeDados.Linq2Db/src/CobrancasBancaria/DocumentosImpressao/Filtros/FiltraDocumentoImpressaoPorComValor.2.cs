/*
 * Builds, through reflection, a predicate that keeps documents whose TotalDocumento is not zero,
 * assembling the lambda node by node instead of writing it as a C# lambda.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;
    using System.Reflection;

    public class FiltraDocumentoImpressaoPorComValor : IFiltraDocumentoImpressaoPorComValor
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The lookup includes non-public properties and a non-public getter; because the name
            // is a string, renaming TotalDocumento breaks this only at runtime.
            MethodInfo methodInfoTotalDocumento = typeof(DocumentoImpressao).GetProperty("TotalDocumento", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetGetMethod(true);
            ParameterExpression parameterExpression = Expression.Parameter(typeof(DocumentoImpressao), "d");

            return Expression.Lambda<Func<DocumentoImpressao, bool>>(
                    Expression.NotEqual(
                        Expression.Property(parameterExpression, methodInfoTotalDocumento),
                        Expression.Constant(0m)
                    ),
                    parameterExpression
                );
        }
    }
}
