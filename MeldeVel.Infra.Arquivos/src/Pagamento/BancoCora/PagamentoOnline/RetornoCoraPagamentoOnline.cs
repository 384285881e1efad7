/*
 * Return-file reader for the Cora online layout. Its constructor assigns CoraPagamentoOnlineLayout
 * as the bank layout. The conversion to ContaCorrente, the engine factory and the record-list
 * factory all throw an Exception, so this reader cannot parse a file or build records; it only
 * exposes the layout.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;
using System;
using System.Collections;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoCora.PagamentoOnline
{
    public class RetornoCoraPagamentoOnline : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoCoraPagamentoOnline()
        {
            this.LayoutBancario = new CoraPagamentoOnlineLayout();
        }

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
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
