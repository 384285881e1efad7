/*
 * Statement reader whose constructor sets an ApiExtratoBancoDoBrasilLayout as its layout, while
 * all three file-processing overrides throw an Exception. Building an engine, listing records or
 * converting them through this class always fails, so it supplies only the layout.
 */
using System;
using System.Collections;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.ApiExtrato
{
    public class ApiExtratoBancoSantanderLayout : ExtratoBaseLeitorDeArquivos
    {
        public ApiExtratoBancoSantanderLayout()
        {
            LayoutBancario = new ApiExtratoBancoDoBrasilLayout();
        }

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
