/*
 * Reading side of the CNAB130 reciprocity layout, sharing the layout descriptor and record classes
 * with the remittance generator. Its engine knows the four record types and asks RecordSelector
 * for the type of each line. ConvertaListaDeRegistrosEmTransacaoAdminCredito passes the parsed
 * records and the progress callback to PreencheListaDeRegistro, then returns the inherited
 * AdministracaoCredito.
 */
using System;
using FileHelpers;
using BaseLeitorDeArquivosAdminCredito =
    MeldeVel.Infra.Arquivos.AdministracoesDeCredito.BaseLeitorDeArquivosAdminCredito;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC
{
    public class RetornoSerasaCob130Rec : BaseLeitorDeArquivosAdminCredito
    {
        public RetornoSerasaCob130Rec()
        {
            LayoutBancario = new SerasaCob130LayoutRec();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(SerasaCob130DetalheRelacionamentoRec), typeof(SerasaCob130DetalheTituloRec),
                typeof(SerasaCob130HeaderRec), typeof(SerasaCob130TrailerRec));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            throw new Exception("Layout não Implementado para Arquivo de Retorno");
        }

        /// <summary>
        /// Returns whatever AdministracaoCredito holds after the fill step, without creating a new
        /// object here.
        /// </summary>
        protected override AdministracaoCredito ConvertaListaDeRegistrosEmTransacaoAdminCredito(
            object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return AdministracaoCredito;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo,
            Action<int, int, string> progresso)
        {
        }
    }
}
