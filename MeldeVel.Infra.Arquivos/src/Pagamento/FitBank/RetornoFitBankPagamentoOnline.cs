/*
 * Derives from the base return-file reader and supplies only a bank layout, assigned in the
 * constructor. Each of its three overridden steps throws an exception rather than returning a
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.FitBank
{
    public class RetornoFitBankPagamentoOnline : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoFitBankPagamentoOnline()
        {
            // Assigned here so every instance carries this layout from the moment it is created.
            LayoutBancario = new FitBankPagamentoOnlineLayout();
        }

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            throw new Exception("Remessa não implementada para esse Layout");
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {

            throw new Exception("Remessa não implementada para esse Layout");
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new Exception("Remessa não implementada para esse Layout");
        }
    }
}
