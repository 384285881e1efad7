/*
 * Remittance generator for the Justa link layout. Both factory overrides throw an Exception, so
 * any attempt to build the engine or the record list for this layout fails.
 */
using System;
using FileHelpers;
using System.Collections;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Justa.ApiLinkPagamento
{
    public class RemessaJustaCobLinkPagamentoApi : BaseGerarArquivoRemessaCobranca
    {
        public RemessaJustaCobLinkPagamentoApi()
        {
            LayoutBancario = new JustaCobLinkPagamentoApiLayout();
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
