/*
 * Reads the registration-data XML layout; its direct base is BaseLeitorDeArquivosAdminCredito, the
 * type LeitoresDeArquivosAdminCredito scans for. It reads no content: the engine's record selector
 * and CrieListaDeRegistros both throw, and the conversion returns AdministracaoCredito unchanged.
 */
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml.Registros;
using System;
using System.Collections;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml
{
    public class RetornoDadosCadastraisXml : BaseLeitorDeArquivosAdminCredito
    {
        public RetornoDadosCadastraisXml()
        {
            LayoutBancario = new LayoutDadosCadastraisXml();
        }

        /// <summary>
        /// RecordSelector throws for every line, so reading any line through this engine ends in
        /// that exception.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>new MultiRecordEngine(RecordSelector, typeof(RegistroDadosCadastraisXmlHeader),
            typeof(RegistroDadosCadastraisXmlTreailer));

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            throw new Exception("Layout não Implementado para Arquivo de Retorno");
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException("Layout não Implementado para Arquivo de Retorno");
        }

        protected override AdministracaoCredito ConvertaListaDeRegistrosEmTransacaoAdminCredito(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return AdministracaoCredito;
        }

        /// <summary>
        /// The body is empty, so neither the records nor progresso are used.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
        }
    }
}
