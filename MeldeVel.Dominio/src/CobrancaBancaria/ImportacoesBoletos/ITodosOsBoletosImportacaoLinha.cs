/*
 * Persistence contract for BoletosImportacaoLinha rows, queried by one or several parent import
 * codes and optionally narrowed by a SituacaoBoletoImportacaoEnum value.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using static MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos.BoletosImportacaoLinha;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public interface ITodosOsBoletosImportacaoLinha
    {
        List<BoletosImportacaoLinha> ObterTodos();
        List<BoletosImportacaoLinha> ObterPor(int codigoBoletoImportacao);
        List<BoletosImportacaoLinha> ObterPor(List<int> codigosBoletosImportacao);
        List<BoletosImportacaoLinha> ObterPor(List<int> codigosBoletosImportacao, SituacaoBoletoImportacaoEnum situacaoBoleto);

        void Incluir(List<BoletosImportacaoLinha> boletosImportacaoLinhas);
        void Atualizar(List<BoletosImportacaoLinha> boletosImportacaoLinhas);
        /// <summary>
        /// Removal works on row objects, on one parent import code, or on a list of parent import
        /// codes.
        /// </summary>
        void RemoverPor(List<BoletosImportacaoLinha> boletosImportacaoLinhas);
        void RemoverPor(int codigoboletoImportacao);
        void RemoverPor(List<int> codigosboletosImportacoes);
    }
}
