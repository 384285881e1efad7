/*
 * Turns the inherited credit administration data into the ordered record list that a FileHelpers
 * MultiRecordEngine writes as a Serasa CNAB130 reciprocity remittance. The list holds a header,
 * then one group per debtor, grouped by CnpjCpf: a relationship record followed by one title
 * record per transaction. A trailer closes the list. Two private counters rise as detail records
 * are built and the trailer reads them, so the trailer must come last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros;
using FileHelpers;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using BaseGerarArquivoRemessaAdminCredito = MeldeVel.Infra.Arquivos.AdministracoesDeCredito.BaseGerarArquivoRemessaAdminCredito;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC
{

    public class RemessaSerasaCob130Rec : BaseGerarArquivoRemessaAdminCredito
    {
        public RemessaSerasaCob130Rec()
        {
            // Points the base class at the CNAB130 reciprocity layout descriptor.
            LayoutBancario = new SerasaCob130LayoutRec();
        }

        /// <summary>
        /// Counts the relationship records built so far, one per debtor group.
        /// </summary>
        private int SequencialRegistrosRelacionamennto { get; set; }
        /// <summary>
        /// Counts the title records built so far, one per transaction.
        /// </summary>
        private int SequencialRegistrosTitulos { get; set; }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // No selector is needed for writing, since each object is laid out by its own record
            // type.
            return new MultiRecordEngine(typeof(SerasaCob130TrailerRec),
                typeof(SerasaCob130HeaderRec),
                typeof(SerasaCob130DetalheTituloRec),
                typeof(SerasaCob130DetalheRelacionamentoRec));
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // The trailer's totals come from counters that are filled while details are added, so
            // this order must hold.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            SerasaCob130HeaderRec headerregistro = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerregistro);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Keys are the raw CnpjCpf values, taken before symbols are removed, and groups keep
            // the order in which each key first appears.
            var devedoresAgrupados =
                AdministracaoCredito.TransacoesAnaliseCredito.GroupBy(x => x.Sacado.CnpjCpf).ToList();
            foreach (var devedor in devedoresAgrupados)
            {
                var registros = devedor.ToList();
                // Groups are never empty, so this is never null, and the debtor's first
                // transaction supplies the relationship data.
                var registroDoDevedor = registros.FirstOrDefault();
                SerasaCob130DetalheRelacionamentoRec detalheregistroRelacionamento =
                    ObterRegistroDetalheRelacionamento(registroDoDevedor);
                listaDeRegistros.Add(detalheregistroRelacionamento);

                foreach (var registroDoTitulo in registros)
                {
                    SerasaCob130DetalheTituloRec detalheregistroTitulo = ObterRegistroDetalheTitulo(registroDoTitulo);
                    listaDeRegistros.Add(detalheregistroTitulo);
                }
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            SerasaCob130TrailerRec trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private SerasaCob130HeaderRec ObterRegistroHeaderArquivo()
        {
            var headerregistro = new SerasaCob130HeaderRec()
            {
                CnpjEmpresa = AdministracaoCredito.Cedente.CnpjCpf.RemovaSimbolos(),
                DataInicio = AdministracaoCredito.DataInicioPeriodo.ConverteDataParaString("yyyyMMdd"),
                DataFinalPeriodo = AdministracaoCredito.DataFimPeriodo.ConverteDataParaString("yyyyMMdd"),
                Periodicidade = ObterPeriodicidade(AdministracaoCredito.Periodicidade)
            };

            return headerregistro;
        }

        private string ObterPeriodicidade(int periodicidade)
        {
            // 1 gives "D" and 2 gives "S". Any other value, 0 included, throws and stops the whole
            // file.
            switch (periodicidade)
            {
                case 1:
                    return "D";
                case 2:
                    return "S";
                default:
                    throw new Exception("Não foi possível identificar o tipo Periodicidade da remessa");
            }
        }


        private SerasaCob130DetalheTituloRec ObterRegistroDetalheTitulo(TransacaoAnaliseCredito documento)
        {
            SequencialRegistrosTitulos += 1;
            // A null DataPagamento leaves that field null. The long title number joins "#D", the
            // NF serial, a slash and the installment, so serial 1234 with installment 2 gives
            // "#D1234/2".
            var detalheregistro = new SerasaCob130DetalheTituloRec()
            {
                CnpjSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                DataEmissaoTitulo = documento.DataEmissao.ToString("yyyyMMdd"),
                ValorTitulo = documento.ValorCompromisso,
                DataVencimento = documento.DataVencimento.ToString("yyyyMMdd"),
                DataPagamento = documento.DataPagamento?.ToString("yyyyMMdd"),
                NumTituloMaisQueDezPos = $"{"#D"}{documento.SerialDaNf}/{documento.Parcela}",
                NumTituloAteDezPos = documento.SerialDaNf,
            };

            return detalheregistro;
        }

        private SerasaCob130DetalheRelacionamentoRec ObterRegistroDetalheRelacionamento(
            TransacaoAnaliseCredito documento)
        {
            SequencialRegistrosRelacionamennto += 1;
            var detalheregistro = new SerasaCob130DetalheRelacionamentoRec()
            {
                CnpjSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                CadastroCliente = documento.DataCadastroCliente.ToString("yyyyMMdd"),
                TipoDeCliente = ObterTipoCliente(documento)
            };
            return detalheregistro;
        }

        private int ObterTipoCliente(TransacaoAnaliseCredito documento)
        {
            // Uses the current clock and a strict test of more than 365 days with fractions
            // included, so 365.5 days already counts as older than a year.
            bool clienteMaisUmAno = (DateTime.Now - documento.DataCadastroCliente).TotalDays > 365;

            if (!documento.ClienteAtivo)
            {
                return TipoDeClienteEnum.Inativo.To<int>();
            }
            switch (documento.DataCadastroCliente)
            {
                // This case must come before the age case, because MinValue lies far more than a
                // year in the past and would otherwise be classed as Antigo.
                case var dataCadastroCliente when dataCadastroCliente == DateTime.MinValue:
                    return TipoDeClienteEnum.NaoDefinido.To<int>();

                case var dataCadastroCliente when clienteMaisUmAno:
                    return TipoDeClienteEnum.Antigo.To<int>();

                // Reached by active clients registered 365 days ago or less, such as 200 days ago,
                // and by future dates.
                default:
                    return TipoDeClienteEnum.MenosDeUmAno.To<int>();
            }
        }

        private SerasaCob130TrailerRec ObterTrailer()
        {
            // With two debtors holding three transactions in all, this writes 2 relationship
            // records and 3 title records.
            var trailler = new SerasaCob130TrailerRec
            {
                QuantRegistrosRelacionamennto = SequencialRegistrosRelacionamennto.ToString(),
                QuantRegistrosTitulos = SequencialRegistrosTitulos.ToString()
            };
            return trailler;
        }
    }
}
