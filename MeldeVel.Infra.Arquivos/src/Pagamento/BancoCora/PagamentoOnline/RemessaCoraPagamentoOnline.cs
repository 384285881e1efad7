/*
 * Remittance generator for the Cora online layout. The constructor only assigns
 * CoraPagamentoOnlineLayout, and both factory overrides throw an Exception, so any call that
 * builds the FileHelpers engine or the record list fails.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;
using System;
using System.Collections;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoCora.PagamentoOnline
{
    public class RemessaCoraPagamentoOnline : BaseGeradorDeArquivoDeRemessa
    {
        public RemessaCoraPagamentoOnline()
        {
            this.LayoutBancario = new CoraPagamentoOnlineLayout();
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
