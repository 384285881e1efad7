/*
 * Ties the Santander API statement layout to the reader base class. The constructor sets
 * LayoutBancario, while every file-processing override throws the same exception. As a result, no
 * statement file can be read through this class.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoSantander.ApiExtrato
{
    using FileHelpers;

    using System;
    using System.Collections;

    public class ApiExtratoBancoSantanderLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ApiExtratoBancoSantanderLeitorDeArquivo()
        {
            LayoutBancario = new ApiExtratoBancoSantanderLayout();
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
