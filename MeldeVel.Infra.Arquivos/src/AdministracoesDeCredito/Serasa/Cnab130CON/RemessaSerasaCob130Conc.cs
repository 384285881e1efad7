/*
 * Builds the conciliation send file as an ordered list of records: one header, one title detail
 * per credit transaction, then a trailer carrying the number of details written.
 * CrieListaDeRegistros fixes that order, and the order matters because each detail built
 * increments SequencialRegistrosTitulos, which ObterTrailer reads afterwards. Header and detail
 * reuse the reserved values that RetornoSerasaCob130Conc stores on each transaction, so a file
 * read back can be sent again with the same fields.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON.Registros;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON
{
    public class RemessaSerasaCob130Conc : BaseGerarArquivoRemessaAdminCredito
    {
        /// <summary>
        /// Counts the details built by ObterRegistroDetalheTitulo; it is never reset in this class,
        /// so a second build on the same instance continues from the previous total.
        /// </summary>
        private int SequencialRegistrosTitulos { get; set; }

        public RemessaSerasaCob130Conc()
        {
            LayoutBancario = new SerasaCob130LayoutConc();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine is given every record type it may write; each object in the list is
            // written with the layout of its own type.
            return new MultiRecordEngine(typeof(SerasaCob130TrailerConc),
                typeof(SerasaCob130HeaderConc),
                typeof(SerasaCob130DetalheTituloConc));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // GroupBy keeps groups in order of first appearance, so the details of one sacado come
            // out together: transactions A (document X), B (Y), C (X) are written A, C, B.
            var grupos = AdministracaoCredito.TransacoesAnaliseCredito.GroupBy(x => x.Sacado.CnpjCpf)
                                                                      .ToList();

            foreach (var grupo in grupos)
            {
                List<TransacaoAnaliseCredito> transacoesDoCnpj = grupo.ToList();
                TransacaoAnaliseCredito transacoes = transacoesDoCnpj.FirstOrDefault();

                foreach (TransacaoAnaliseCredito transacao in transacoesDoCnpj)
                {
                    var detalheTitulo = ObterRegistroDetalheTitulo(transacao);

                    listaDeRegistros.Add(detalheTitulo);
                }
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();

            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// Takes the reserved text and the period end date from the first transaction; with no
        /// transactions FirstOrDefault yields null and this throws NullReferenceException.
        /// </summary>
        private SerasaCob130HeaderConc ObterRegistroHeaderArquivo()
        => new SerasaCob130HeaderConc
        {
            CnpjEmpresa = AdministracaoCredito.Cedente.CnpjCpf.RemovaSimbolos(),
            Periodicidade = ObterPeriodicidade(AdministracaoCredito.Periodicidade),
            ReservadoSerasa = AdministracaoCredito.TransacoesAnaliseCredito.FirstOrDefault().ReservadoSerasa1,
            DataFinalPeriodo = AdministracaoCredito.TransacoesAnaliseCredito.FirstOrDefault().ReservadoSerasa3
        };

        /// <summary>
        /// Maps 1 to "D" and 2 to "S"; any other value stops generation with an exception.
        /// </summary>
        private string ObterPeriodicidade(int periodicidade) {
            switch (periodicidade)
            {
                case 1: return "D";
                case 2: return "S";
                default: throw new Exception("Não foi possível identificar o tipo Periodicidade da remessa");
            }
        }

        /// <summary>
        /// Builds one detail and bumps the trailer count. The short title number is serial and
        /// installment joined by '/', e.g. serial 1234 and installment 2 give "1234/2", which
        /// RetornoSerasaCob130Conc splits back on '/'.
        /// </summary>
        private SerasaCob130DetalheTituloConc ObterRegistroDetalheTitulo(TransacaoAnaliseCredito documento)
        {
            SequencialRegistrosTitulos++;

            return new SerasaCob130DetalheTituloConc
            {
                CnpjSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                DataEmissaoTitulo = documento.DataEmissao,
                DataPagamento = documento.DataPagamento?.ConverteDataParaString("yyyyMMdd"),
                ValorTitulo = documento.ValorCompromisso,
                DataVencimento = documento.DataVencimento,
                NumTituloAteDezPos = $"{documento.SerialDaNf}/{documento.Parcela}",
                ReservadoSerasa = documento.ReservadoSerasa2
            };
        }

        private SerasaCob130TrailerConc ObterTrailer()
        {
            return new SerasaCob130TrailerConc()
            {
                QuantRegistrosTitulos = SequencialRegistrosTitulos.ToString()
            };
        }
    }
}
