/*
 * Holds the header data and transactions of one credit-administration file, and reads or writes
 * that file through a handler chosen by layout. LeiaArquivoDeRetorno and GeraArquivoDeRemessa both
 * look up the layout whose CodigoDoLayout equals LayoutRemessa, so LayoutRemessa must be set
 * before either is called. The handler found is given this object in its AdministracaoCredito
 * property before it is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class AdministracaoCredito : IAdministracaoCredito
    {
        #region Construtores

        public AdministracaoCredito()
        {
            // The transaction list starts empty rather than null, so records can be added without
            // a null check.
            TransacoesAnaliseCredito = new List<TransacaoAnaliseCredito>();
           
        }
        #endregion

        #region Propriedades
        public string NomeArquivo { get; set; }
        public DateTime DataDoArquivo { get; set; }
        public string LayoutRemessa { get; set; }
        public int CodigoConvenio { get; set; }
        public string OutrasInformacoes1 { get; set; }
        public string OutrasInformacoes2 { get; set; }
        public string OutrasInformacoes3 { get; set; }
        public DateTime DataGeracao { get; set; }
        public DateTime DataInicioPeriodo { get; set; }
        public DateTime DataFimPeriodo { get; set; }
        public int NumeroRemessa { get; set; }
        public int Periodicidade { get; set; }
        public bool GerarRegistroComplementar { get; set; }
        public int SequenciaArquivo { get; set; }
        public List<TransacaoAnaliseCredito> TransacoesAnaliseCredito { get; set; }
        public Bancos.IEntidadeBancaria Cedente { get; set; }
        public Bancos.IIdentificacaoDaContaCorrente ContaCedente { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Reads a return file with the handler for LayoutRemessa and passes progresso, which may
        /// be null, to the reader unchanged. Afterwards NomeArquivo keeps only the file name, so
        /// "dir/ret.txt" stores "ret.txt". DataDoArquivo is copied from the object the reader
        /// returns.
        /// </summary>
        public void LeiaArquivoDeRetorno(string nomeELocalDoArquivo, Action<int, int, string> progresso = null)
        {
            BaseLeitorDeArquivosAdminCredito leitorDeArquivo = ObtenhaLeitorDeArquivo();
            var resultado = leitorDeArquivo.LeiaArquivo(nomeELocalDoArquivo, progresso);
            NomeArquivo = System.IO.Path.GetFileName(nomeELocalDoArquivo);
            DataDoArquivo = resultado.DataDoArquivo;
        }

        /// <summary>
        /// The generator writes the file by itself, and this method sets no property afterwards.
        /// </summary>
        public void GeraArquivoDeRemessa(string nomeELocalDoArquivo)
        {
            BaseGerarArquivoRemessaAdminCredito remessaDeArquivo = ObtenhaGeradorDeArquivoDeRemessa();
            remessaDeArquivo.GereArquivo(nomeELocalDoArquivo);            
        }

        private BaseLeitorDeArquivosAdminCredito ObtenhaLeitorDeArquivo()
        {
            var leitores = LeitoresDeArquivosAdminCredito.ObtenhaInstancia();
            var layouts = new LayoutsDeAdminCredito();
            // ObterTodosOsLayouts lists generator layouts before reader layouts, and
            // FirstOrDefault takes the first one whose code matches, or null when none does. A new
            // LayoutsDeAdminCredito rebuilds that list on every call.
            var layoutBancario =
                layouts.ObterTodosOsLayouts().FirstOrDefault(c => c.CodigoDoLayout == LayoutRemessa);
            var manipulador = leitores.CrieManipuladorDeArquivo(layoutBancario);
            manipulador.AdministracaoCredito = this;

            return manipulador;
        }

        private BaseGerarArquivoRemessaAdminCredito ObtenhaGeradorDeArquivoDeRemessa()
        {
            var remessa = RemessaDeAdminCredito.ObtenhaInstancia();
            var layouts = new LayoutsDeAdminCredito();
            var layoutBancario =
                layouts.ObterTodosOsLayouts().FirstOrDefault(c => c.CodigoDoLayout == LayoutRemessa);
            var manipulador = remessa.CrieManipuladorDeArquivo(layoutBancario);
            manipulador.AdministracaoCredito = this;

            return manipulador;
        }
        #endregion
    }
}
