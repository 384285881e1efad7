/*
 * Plugs the ApiExtratoBancoDoBrasilLayout into the shared ExtratoBaseLeitorDeArquivos reader by
 * setting LayoutBancario in the constructor; its engine, record-list and conversion overrides each
 * throw an Exception instead of returning a result.
 */
using System;
using System.Collections;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.ApiExtrato
{
    public class ApiExtratoBancoDoBrasilLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ApiExtratoBancoDoBrasilLeitorDeArquivo()
        {
            // Set at construction, so every instance carries this layout as its LayoutBancario
            // from the moment it exists.
            LayoutBancario = new ApiExtratoBancoDoBrasilLayout();
        }

        /// <summary>
        /// A caller that reaches this override receives an Exception, not an engine.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            throw new Exception("Retorno de arquivo não implementado para esse layout");
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new Exception("Retorno de arquivo não implementado para esse layout");
        }

        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            throw new Exception("Retorno de arquivo não implementado para esse layout");
        }
    }
}
