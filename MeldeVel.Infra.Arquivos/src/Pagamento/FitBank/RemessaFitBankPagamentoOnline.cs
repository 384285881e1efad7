/*
 * Binds the FitBank online layout to the shared remittance generator. The constructor sets
 * LayoutBancario, and both overrides throw, so building the engine or the record list for this
 * layout always ends in an exception.
 */
using System;
using MeldeVel.Infra.Arquivos.Manipuladores;
using FileHelpers;
using System.Collections;

namespace MeldeVel.Infra.Arquivos.Pagamento.FitBank
{

    public class RemessaFitBankPagamentoOnline : BaseGeradorDeArquivoDeRemessa
    {
        public RemessaFitBankPagamentoOnline()
        {
            LayoutBancario = new FitBankPagamentoOnlineLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => throw new Exception("Remessa não implementada para esse Layout");

        protected override IEnumerable CrieListaDeRegistros() => throw new Exception("Remessa não implementada para esse Layout");
    }
}
