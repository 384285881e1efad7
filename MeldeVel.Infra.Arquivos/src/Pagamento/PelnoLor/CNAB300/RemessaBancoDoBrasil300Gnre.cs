/*
 * Builds the Banco do Brasil GNRE tax-payment remittance in the CNAB300 layout as a list with one
 * A header, one G record per GNRE payment of the account, and one Z trailer. A FileHelpers
 * multi-record engine then writes each object using its own record class. CrieListaDeRegistros
 * fixes the order: header, then details, then trailer. Every record takes its Sequencial from a
 * single counter on the instance, so the numbers follow the order in which records are created.
 * The trailer's record count depends on all other records already being in the list.
 */
using FileHelpers;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Remessa;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

#pragma warning disable 1591

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300
{
    /// <summary>
    /// ContaCorrente must be set before CrieListaDeRegistros runs, because every record reads from
    /// it.
    /// </summary>
    public class RemessaBancoDoBrasil300Gnre : BaseGeradorDeArquivoDeRemessa
    {
        private const string NomeArquivo = "REC300";
        private const string TipoArquivoGnre = "99";
        /// <summary>
        /// Reused both as the header's service type and as each G record's receipt type.
        /// </summary>
        private const string NumeroUm = "01";
        /// <summary>
        /// Record counter for the Sequencial field. It starts at 0 and only
        /// ObterSequencialRegistroNoArquivo advances it, so the first record created gets 1.
        /// Nothing in this class resets it, so another call to CrieListaDeRegistros on the same
        /// instance continues from the last number.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoDoBrasil300Gnre()
        {
            LayoutBancario = new PelnoLor300GnreLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine is built with exactly the three record classes that CrieListaDeRegistros
            // puts in the list.
            var recordSelector = new[] {
                typeof(PelnoLor300GnreSegmentoA),
                typeof(PelnoLor300GnreSegmentoG),
                typeof(PelnoLor300GnreSegmentoZ)
            };

            return new MultiRecordEngine(recordSelector);
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // These calls must stay in this order. The header takes sequential 1, the G records
            // follow, and AdicioneTrailer counts the list as it stands, so it must run last. For
            // example, with three GNRE payments: A=1, G=2..4, and Z=5 with a count of 5.
            AdicioneHeader(listaDeRegistros);

            AdicioneDetalheDeSegmento(listaDeRegistros);

            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            // Both SequencialRemessa and SequencialDaRemessa take the account's remittance number.
            // The company name is written without accents and in upper case.
            var header = new PelnoLor300GnreSegmentoA
            {
                NomeArquivo = NomeArquivo,
                TipoArquivo = TipoArquivoGnre,
                TipoServico = NumeroUm,
                DataRemessa = ContaCorrente.DataEHoraDaRemessa,
                SequencialRemessa = ContaCorrente.NumeroDaRemessa,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                SequencialDaRemessa = ContaCorrente.NumeroDaRemessa,
                Sequencial = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroConvenio = ContaCorrente.NumeroDoConvenio
            };
            listaDeRegistros.Add(header);
        }

        private void AdicioneDetalheDeSegmento(List<object> listaDeRegistros)
        {
            // Pagamento de Tributos GNRE
            AdicioneLoteERegistrosPagamentoTributosGnre(listaDeRegistros);
        }

        private void AdicioneLoteERegistrosPagamentoTributosGnre(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.Gnre
            };

            // Keeps only payments whose modality is GNRE. If there are none, no G record is added
            // and the file holds just the header and trailer, whose count is then 2.
            var RegistrosDoDetalheDesseTipo = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
            if (!RegistrosDoDetalheDesseTipo.Any())
                return;

            // Grouping by modality, payment type and consolidated form only orders the output.
            // Payments that share a key are written together, groups appear in the order of their
            // first payment because GroupBy keeps first-occurrence order, and no extra record is
            // written per group.
            var agrupamentos = RegistrosDoDetalheDesseTipo
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var agrupamento in agrupamentos)
            {
                var registrosDesseAgrupamento = agrupamento.ToList();

                foreach(var transacaoDePagamentoDesseAgrupamento in registrosDesseAgrupamento)
                {
                    var registroSegmentoG = ObterRegistroDeSegmentoG(transacaoDePagamentoDesseAgrupamento);
                    listaDeRegistros.Add(registroSegmentoG);
                }
            }
        }

        private PelnoLor300GnreSegmentoG ObterRegistroDeSegmentoG(TransacaoDePagamento transacaoDePagamento)
        {
            // Principal is the document value minus the fine and late interest. For example, a
            // document of 110.00 with a fine of 4.00 and interest of 6.00 gives 100.00.
            var valorPrincipal = transacaoDePagamento.ValorDoDocumento - (transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora);

            // An unknown or null UF yields "00-0".
            var codigoEDigitoDaUf = ObterCodigoEDigitoDaUf(transacaoDePagamento.Cedente.Uf);

            // The UF string is split on the hyphen into code and check digit, so "15-9" gives "15"
            // and "9". The mora value fills both ValorJuros and ValorAtualizacaoMonetaria.
            // InscricaoEstadual stays null when the payer has none. NumeroAutorizacaoDebito pads
            // the transmission parameter to 25 characters with leading zeros, keeps the first 25
            // characters, and strips leading zeros: "00123" gives "123", and a 30-character value
            // keeps only its first 25 characters. Sequencial is taken as each record is built, so
            // G records are numbered in creation order.
            var segmentoG = new PelnoLor300GnreSegmentoG
            {
                CodigoDaUf = codigoEDigitoDaUf.Split('-')[0],
                DigitoVerificadorDaUf = codigoEDigitoDaUf.Split('-')[1],
                IdentificadorDaGuia = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                IdentificadorCpfCnpj = ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao),
                NumeroCpfCnpj = transacaoDePagamento.Cedente.CnpjCpf.NoSimbols().NoSpaces(),
                NumeroDocumento = transacaoDePagamento.NumeroDoDocumento,
                PeriodoReferencia = transacaoDePagamento.DataReferencia.ConverteDataParaString("MMyyyy"),
                ValorPrincipal = valorPrincipal,
                ValorJuros = transacaoDePagamento.ValorDaMora,
                ValorMulta = transacaoDePagamento.ValorDaMulta,
                ValorTotal = transacaoDePagamento.ValorDoDocumento,
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                DataPagamento = transacaoDePagamento.DataDePagamento,
                TipoRecibo = NumeroUm,
                NomeContribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                InscricaoEstadual = ContaCorrente.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos(),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras,
                Sequencial = ObterSequencialRegistroNoArquivo().ToString(),
                ValorAtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                DataDebito = transacaoDePagamento.DataDePagamento.ConverteDataParaString("yyyyMMdd"),
                NumeroAutorizacaoDebito = ContaCorrente.ParametroTransmissao.PadLeft(25, '0').Substring(0,25).TrimStart('0')
            };

            return segmentoG;
        }

        /// <summary>
        /// Para uso em pagamento de GNRE-W, o cliente identifica o estado do pagamento baseado na letra de cada tributo. Ex:
        /// PA = Código 15 (Pará) Dígito 9
        /// PE = Código 18 (Pernambuco) Dígito 3
        /// CE = Código 06 (Ceará) Dígito 0
        /// </summary>
        /// <param name="uf"></param>
        /// <returns></returns>
        private string ObterCodigoEDigitoDaUf(string uf)
        {
            // Uses an exact, case-sensitive comparison against the SiglaUfBancoDoBrasil constants.
            // Each case returns the CodigoUfBancoDoBrasil constant of the same name.
            switch (uf)
            {
                case SiglaUfBancoDoBrasil.Acre:
                    return CodigoUfBancoDoBrasil.Acre;
                case SiglaUfBancoDoBrasil.Alagoas:
                    return CodigoUfBancoDoBrasil.Alagoas;
                case SiglaUfBancoDoBrasil.Amapa:
                    return CodigoUfBancoDoBrasil.Amapa;
                case SiglaUfBancoDoBrasil.Amazonas:
                    return CodigoUfBancoDoBrasil.Amazonas;
                case SiglaUfBancoDoBrasil.Bahia:
                    return CodigoUfBancoDoBrasil.Bahia;
                case SiglaUfBancoDoBrasil.Ceara:
                    return CodigoUfBancoDoBrasil.Ceara;
                case SiglaUfBancoDoBrasil.DistritoFederal:
                    return CodigoUfBancoDoBrasil.DistritoFederal;
                case SiglaUfBancoDoBrasil.EspiritoSanto:
                    return CodigoUfBancoDoBrasil.EspiritoSanto;
                case SiglaUfBancoDoBrasil.Goias:
                    return CodigoUfBancoDoBrasil.Goias;
                case SiglaUfBancoDoBrasil.Maranhao:
                    return CodigoUfBancoDoBrasil.Maranhao;
                case SiglaUfBancoDoBrasil.MatoGrosso:
                    return CodigoUfBancoDoBrasil.MatoGrosso;
                case SiglaUfBancoDoBrasil.MatoGrossoDoSul:
                    return CodigoUfBancoDoBrasil.MatoGrossoDoSul;
                case SiglaUfBancoDoBrasil.MinasGerais:
                    return CodigoUfBancoDoBrasil.MinasGerais;
                case SiglaUfBancoDoBrasil.Para:
                    return CodigoUfBancoDoBrasil.Para;
                case SiglaUfBancoDoBrasil.Paraiba:
                    return CodigoUfBancoDoBrasil.Paraiba;
                case SiglaUfBancoDoBrasil.Parana:
                    return CodigoUfBancoDoBrasil.Parana;
                case SiglaUfBancoDoBrasil.Pernambuco:
                    return CodigoUfBancoDoBrasil.Pernambuco;
                case SiglaUfBancoDoBrasil.Piaui:
                    return CodigoUfBancoDoBrasil.Piaui;
                case SiglaUfBancoDoBrasil.RioGrandoDoNorte:
                    return CodigoUfBancoDoBrasil.RioGrandoDoNorte;
                case SiglaUfBancoDoBrasil.RioGrandoDoSul:
                    return CodigoUfBancoDoBrasil.RioGrandoDoSul;
                case SiglaUfBancoDoBrasil.RioDeJaneiro:
                    return CodigoUfBancoDoBrasil.RioDeJaneiro;
                case SiglaUfBancoDoBrasil.Rondonia:
                    return CodigoUfBancoDoBrasil.Rondonia;
                case SiglaUfBancoDoBrasil.Roraima:
                    return CodigoUfBancoDoBrasil.Roraima;
                case SiglaUfBancoDoBrasil.SantaCatarina:
                    return CodigoUfBancoDoBrasil.SantaCatarina;
                case SiglaUfBancoDoBrasil.SaoPaulo:
                    return CodigoUfBancoDoBrasil.SaoPaulo;
                case SiglaUfBancoDoBrasil.Sergipe:
                    return CodigoUfBancoDoBrasil.Sergipe;
                case SiglaUfBancoDoBrasil.Tocantins:
                    return CodigoUfBancoDoBrasil.Tocantins;
            }

            // Fallback for any UF not listed, including null and empty. It still contains a
            // hyphen, so the split in ObterRegistroDeSegmentoG gives code "00" and digit "0".
            return "00-0";
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            // The +1 counts the trailer itself, which is not yet in the list. For example, a
            // header and two G records give 3 + 1 = 4.
            var quantidadeRegistros = listaDeRegistros.Count() + 1;
            var trailler = new PelnoLor300GnreSegmentoZ
            {
                QuantidadeRegistro = quantidadeRegistros,
                Sequencial = ObterSequencialRegistroNoArquivo().ToString()
            };
            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Na nomenclatura do banco do brasil segundo o layout do convenio GNRE CNAB300.
        /// 1 - CPF
        /// 2 - CNPJ
        /// </summary>
        /// <param name="tipoDeInscricao"></param>
        /// <returns></returns>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Any inscription type other than CPF or CNPJ throws, which stops building the whole
            // list.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment raises the counter first and returns the new value, so numbering
            // starts at 1.
            return ++SequencialRegistroArquivo;
        }
    }
}
#pragma warning restore 1591
