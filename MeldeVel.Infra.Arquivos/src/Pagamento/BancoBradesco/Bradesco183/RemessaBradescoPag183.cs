/*
 * Builds the record list for a Bradesco 183-position payment remittance, which MultiRecordEngine
 * then writes out. The list is one header, then one detail per TED CIP or TED STR payment in
 * ContaCorrente.ListaDePagamentos, then one trailer. The header object is created first and the
 * detail step changes it in place: it sets the sequence number and the settlement date. The
 * trailer step counts the detail records already in the list, so it must run after the details are
 * added. ContaCorrente is inherited from the base generator and supplies both the payer's account
 * data and the payments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183
{
    public class RemessaBradescoPag183 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// The layout object is assigned here so the base generator has it before any file is
        /// generated.
        /// </summary>
        public RemessaBradescoPag183() => LayoutBancario = new BancoBradesco183Layout();

        /// <summary>
        /// The engine only knows these three record types, so every object in the list from
        /// CrieListaDeRegistros must be one of them.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new[]
            {
                typeof(BancoBradesco183Header),
                typeof(BancoBradesco183Registro1),
                typeof(BancoBradesco183Trailer)
            });

        /// <summary>
        /// The order of the steps below decides the order of lines in the file. AdicioneTrailer
        /// reads the details from the list, so it must come after AdicioneDetalhe.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            BancoBradesco183Header csvHeader = ObterRegistroHeader();
            listaDeRegistros.Add(csvHeader);
            AdicioneDetalhe(listaDeRegistros, csvHeader);
            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneDetalhe(List<object> listaDeRegistros, BancoBradesco183Header csvHeader)
        {
            var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
            {
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
            };

            var listaTransacoesSoDaModalidade = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            int sequencial = 0;
            decimal totalDoPagamentos = 0.00M;

            // With no TED payments the method returns before touching the header, which keeps the
            // sequence number of 1 set in ObterRegistroHeader. The trailer then reports zero
            // records.
            if (!listaTransacoesSoDaModalidade.Any()) return;

            // Grouping by modality and payment type only reorders the details so that payments of
            // the same kind are written together. The running count spans all groups.
            var transacoes = listaTransacoesSoDaModalidade.GroupBy(x => new { x.ModalidadeDePagamento, x.TipoDePagamento }).ToList();

            foreach (var lancamentos in transacoes)
            {
                var transacoesDePagamento = lancamentos.ToList();
                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamento)
                {
                    sequencial++;
                    BancoBradesco183Registro1 csvDetalhe = ObterRegistroDetalhe(transacaoDePagamento, csvHeader);
                    listaDeRegistros.Add(csvDetalhe);
                    totalDoPagamentos += transacaoDePagamento.ValorDoPagamento;
                }
            }

            // The remittance sequence number in the header is overwritten with the number of
            // detail records. For example, three TED payments give 3.
            csvHeader.NumeroSequencialDaRemessa = sequencial;
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            // Details are picked by their exact runtime type, so the header and trailer are left
            // out of the count.
            var csvDetalhes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoBradesco183Registro1)).Cast<BancoBradesco183Registro1>().ToList();
            decimal somaValorDoTitulo = csvDetalhes.Sum(x => x.ValorDoTitulo);

            int QuantidadeDeRegistros = csvDetalhes.Count();

            BancoBradesco183Trailer csvTrailer = ObterRegistroTrailer();
            csvTrailer.QuantidadeDeRegistros = QuantidadeDeRegistros;
            listaDeRegistros.Add(csvTrailer);
        }

        /// <summary>
        /// The local counter always ends at 1, so a new header starts with sequence number 1 until
        /// AdicioneDetalhe replaces it.
        /// </summary>
        private BancoBradesco183Header ObterRegistroHeader()
        {
            int sequencial = 0;
            sequencial++;

            BancoBradesco183Header c = new BancoBradesco183Header
            {
                DataDeEnvio = ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("dd.MM.yyyy"),
                NumeroSequencialDaRemessa = sequencial,
            };

            return c;
        }

        private BancoBradesco183Registro1 ObterRegistroDetalhe(TransacaoDePagamento transacaoDePagamento, BancoBradesco183Header header)
        {
            // The payer's agency and account come from ContaCorrente and are the same on every
            // detail. The counterparty fields come from each transaction's ContaFavorecido.
            var csvDetalhe1 = new BancoBradesco183Registro1
            {
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia?.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta?.RemovaSimbolos(),
                TipoDaConta = ObterTipoDeConta(transacaoDePagamento.NumeroDaConta),
                TipoDaContaContraparte = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido),
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                AgenciaContraparte = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia?.RemovaSimbolos(),
                ContaContraparte = transacaoDePagamento.ContaFavorecido.NumeroDaConta?.RemovaSimbolos(),
                BancoContraparte = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                Modalidade = "028",
                Observacao = "AGENDADO PARA: " + transacaoDePagamento.DataDePagamento.ConverteDataParaString("dd/MM/yyyy"),
                Identificador = transacaoDePagamento.SeuNumero,
            };

            // Every detail overwrites the header's settlement date. The header therefore carries
            // the payment date of the last transaction processed.
            header.DataDeLiquidacao = transacaoDePagamento.DataDePagamento.ConverteDataParaString("dd.MM.yyyy");

            PreencherInscricaoDoBeneficiario(csvDetalhe1);
            PreencherInscricaoCedente(transacaoDePagamento, csvDetalhe1);

            return csvDetalhe1;
        }

        private BancoBradesco183Trailer ObterRegistroTrailer() => new BancoBradesco183Trailer { IdentificacaoDoRegistro = "9",};

        /// <summary>
        /// Only payments whose modality is in the given array are kept, in their original list
        /// order.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) =>
            ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// Any account type other than current, payment or savings becomes an empty string.
        /// </summary>
        private string ObterTipoDeConta(IIdentificacaoDaContaCorrente contaBancaria)
        {
            return contaBancaria.TipoConta switch
            {
                Bancos.TipoContaBancariaEnum.ContaCorrente => "CC",
                Bancos.TipoContaBancariaEnum.ContaPagamento => "CP",
                Bancos.TipoContaBancariaEnum.ContaPoupanca => "PP",
                _ => string.Empty,
            };
        }

        /// <summary>
        /// The counterparty document comes from the transaction's Cedente, with symbols stripped
        /// first. If it is null, the counterparty document fields are left unset.
        /// </summary>
        private void PreencherInscricaoCedente(TransacaoDePagamento transacaoDePagamento, BancoBradesco183Registro1 detalhe1)
        {
            var cpfCnpjCedente = transacaoDePagamento.Cedente?.CnpjCpf?.RemovaSimbolos();
            if (cpfCnpjCedente != null)
            {
                // More than 11 digits is treated as a CNPJ and split 8/4/2. For example,
                // 12345678000195 becomes 12345678, 0001 and 95. Otherwise it is treated as a CPF
                // and split 9/2 with no branch: 12345678909 becomes 123456789 and 09. Values
                // shorter than 11 digits, or between 12 and 13 digits, make Substring throw.
                detalhe1.CpfCnpjContraparte = cpfCnpjCedente.Length > 11 ? cpfCnpjCedente.Substring(0, 8) : cpfCnpjCedente.Substring(0, 9);
                detalhe1.FilialContraparte = cpfCnpjCedente.Length > 11 ? cpfCnpjCedente.Substring(8, 4) : null;
                detalhe1.ControleContraparte = cpfCnpjCedente.Length > 11 ? cpfCnpjCedente.Substring(12, 2) : cpfCnpjCedente.Substring(9, 2);
            }
        }

        /// <summary>
        /// Uses the same split as the counterparty, but it fills the record's own document fields
        /// from ContaCorrente.Sacado.
        /// </summary>
        private void PreencherInscricaoDoBeneficiario(BancoBradesco183Registro1 detalhe1)
        {
            var cpfCnpjBeneficiario = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos();
            if (cpfCnpjBeneficiario != null)
            {
                detalhe1.CpfCnpj = cpfCnpjBeneficiario.Length > 11 ? cpfCnpjBeneficiario.Substring(0, 8) : cpfCnpjBeneficiario.Substring(0, 9);
                detalhe1.Filial = cpfCnpjBeneficiario.Length > 11?cpfCnpjBeneficiario.Substring(8, 4):null;
                detalhe1.Controle = cpfCnpjBeneficiario.Length > 11?cpfCnpjBeneficiario.Substring(12, 2):cpfCnpjBeneficiario.Substring(9, 2);
            }
        }
    }
}
