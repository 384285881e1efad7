/*
 * Builds the record list for a Safra CNAB 400 collection remittance: a header, detail records
 * grouped by payment modality, and a closing trailer that holds the payment count, the value sum
 * and the last record number. CrieListaDeRegistros creates the trailer first. It then adds the
 * header, the six detail groups in a fixed order, and finally the trailer, reading payments, payer
 * and account data from the inherited ContaCorrente. Two counters share the numbering: the
 * instance field feeds the header and each detail's sequence number, and the trailer's own field
 * goes up once per record added, so the two stay in step. CrieEngineDeGeracaoDoArquivo supplies
 * the FileHelpers engine that must know every record class the list can hold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Enumeradores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Arrecadacao
{
    /// <summary>
    /// Maps generic payment transactions to Safra CNAB 400 record classes. A payment whose modality
    /// is in none of the six filter arrays below is not written to the file.
    /// </summary>
    public class RemessaSafraCnab400 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Rebuilt at the start of each CrieListaDeRegistros and updated by every detail loop. It
        /// is added to the list only after all details, so its totals are complete when it is
        /// written.
        /// </summary>
        private SafraArrecadacao400Trailler _traillerDoArquivo;

        /// <summary>
        /// Record sequence number for the file. The header uses it as it stands, and each detail
        /// takes the value after a pre-increment. It is set only here, so numbering starts at 1 on
        /// a new instance.
        /// </summary>
        private int _codigoSequencialParaRegistroNoArquivo = 1;

        public RemessaSafraCnab400()
        {
            // Layout object for this bank format, held by the base class.
            LayoutBancario = new SafraArrecadacaoCnab400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // MultiRecordEngine can only write objects whose type is in this list. A new record
            // class produced by CrieListaDeRegistros must be registered here as well.
            return new MultiRecordEngine(
                typeof(SafraArrecadacao400Header),
                typeof(SafraArrecadacao400TributoEstadualDareSp),
                typeof(SafraArrecadacao400TributoFederal),
                typeof(SafraArrecadacao400TributoMunicipal),
                typeof(SafraArrecadacao400Fgts),
                typeof(SafraArrecadacao400Concessionarias),
                typeof(SafraArrecadacao400GareIcmsImportacao),
                typeof(SafraArrecadacao400Trailler),
                typeof(SafraArrecadacao400TributoFederalDarfNormal));
        }

        /// <summary>
        /// Pre-increments the shared counter and returns the new value. Because the header used the
        /// initial 1, the first detail gets 2, the next 3, and so on.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaRegistroNoArquivo;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Typed as Object because the header, details and trailer are unrelated classes; the
            // engine picks the layout from each object's runtime type.
            var listaDeRegistros = new List<Object>();
            // The trailer starts with zero count and value and the same sequence number as the
            // header, and every added record raises that number by one. Example: a header plus
            // three details gives header 1, details 2 to 4, and trailer 5 (1 + 1 + 3).
            _traillerDoArquivo =
                new SafraArrecadacao400Trailler
                {
                    QuantidadeDePagamentos = 0,
                    ValorTotalDosPagamentos = 0M,
                    NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa.To<string>(),
                    NumeroSequencialDoRegistroNoArquivo = _codigoSequencialParaRegistroNoArquivo
                };

            // Order matters. The header must read the counter before any detail increments it, and
            // the trailer must come last so that its totals cover every detail.
            AdicioneHeader(listaDeRegistros);
            AdicionaTransacoes(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(ICollection<Object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            // Counts the header in the trailer's number, which keeps it one ahead of the last
            // number handed to a record.
            _traillerDoArquivo.NumeroSequencialDoRegistroNoArquivo++;
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicionaTransacoes(List<object> listaDeRegistros)
        {
            // Details are grouped by record type in this fixed order, not in the order of
            // ContaCorrente.ListaDePagamentos. Within a group the filter keeps the input order.
            AdicioneTransacoesPagamentoConcessionarias(listaDeRegistros);
            AdicioneTransacoesFgts(listaDeRegistros);
            AdicionaTransacoesGareIcmSimportacaoSp(listaDeRegistros);
            AdicioneTransacoesTributoFederal(listaDeRegistros);
            AdicioneTransacoesTributoMunicipal(listaDeRegistros);
            AdicioneLoteERegistrosTributosDarfNormalSemCodigoDeBarras(listaDeRegistros);

        }

        /// <summary>
        /// Handles DARF normal payments, which have no barcode. Each one becomes a record that
        /// carries taxpayer and tax fields instead of a barcode.
        /// </summary>
        private void AdicioneLoteERegistrosTributosDarfNormalSemCodigoDeBarras(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro =
                new[]
                {
                    EnumModalidadesDePagamentoGenerico.DarfNormal
                };

            var listaDarfSemCodigoBarras = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no DARF normal payments, nothing is added and the trailer is unchanged.
            if (!listaDarfSemCodigoBarras.Any()) return;

            foreach (var transacaoDePagamento in listaDarfSemCodigoBarras)
            {
                var registroDeTributoFederalDarfNormalSemCodigoBarra = ObterRegistroDeTributoFederalDarfNormalSemCodigoBarra(transacaoDePagamento);
                listaDeRegistros.Add(registroDeTributoFederalDarfNormalSemCodigoBarra);

                // Count, record number and value sum rise together, one payment per record.
                // Example: DARFs of 100.00 and 50.50 add 2 to the count and 150.50 to the total.
                _traillerDoArquivo.QuantidadeDePagamentos++;
                _traillerDoArquivo.NumeroSequencialDoRegistroNoArquivo++;
                _traillerDoArquivo.ValorTotalDosPagamentos += registroDeTributoFederalDarfNormalSemCodigoBarra.ValorTotalDePagamento;
            }

        }

        private SafraArrecadacao400TributoFederalDarfNormal ObterRegistroDeTributoFederalDarfNormalSemCodigoBarra(TransacaoDePagamento transacaoDePagamento)
        {
            // The taxpayer name is the account holder's name with symbols removed and in upper
            // case. The inscription type is the letter code, and the inscription number is null
            // when CnpjCpf is null. Interest comes from ValorDaMora, and the period, reference
            // number, principal, fine and revenue code are copied from the transaction. As in
            // every detail builder, the sequence number is drawn once per record inside the
            // initializer.
            var registroTributoFederalDarfNormal =
                new SafraArrecadacao400TributoFederalDarfNormal
                {
                    TipoDeOperacao = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    NumeroDeControleSafra = transacaoDePagamento.NossoNumero.RemovaSimbolos().EmMaisculo(),
                    NumeroControleCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                    TipoDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento).To<int>(),
                    DataDePagamento = transacaoDePagamento.DataDePagamento,
                    ValorTotalDePagamento = transacaoDePagamento.ValorDoPagamento,
                    NomeOuRazaoSocialDoContribuinte = ContaCorrente.Sacado.Nome.NoSimbols().ToUpper(),
                    TipoDeInscricao = ObterTipoDeInscricaoEmpresaDarfNormal(ContaCorrente.Sacado.TipoDeInscricao),
                    NumeroDeInscricao = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                    PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                    NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                    ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                    ValorMulta = transacaoDePagamento.ValorDaMulta,
                    ValorJuros = transacaoDePagamento.ValorDaMora,
                    CodigoReceita = transacaoDePagamento.CodigoDaReceita,
                    DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                    NumeroSequencialDoRegistroNoArquivo = ObterProximoNumeroDeLoteDeServico().ToString(),
                    MensagemOcorrencia = transacaoDePagamento.LinhaDigitavel,
                    NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa
                };
            return registroTributoFederalDarfNormal;
        }

        private string ObterTipoDeInscricaoEmpresaDarfNormal(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Letter code used only by DARF normal records: F for CPF, J for CNPJ. Any other
            // inscription type throws, which stops the whole list build. The header uses the
            // numeric ObterTipoDeInscricao instead.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "F";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "J";
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }

        private void AdicioneTrailler(ICollection<Object> listaDeRegistros)
        {
            // Added last, so the count, value and record number already include every detail.
            listaDeRegistros.Add(_traillerDoArquivo);
        }

        /// <summary>
        /// Concessionaire payments produce one barcode record each and update the trailer in the
        /// same way as the other groups.
        /// </summary>
        private void AdicioneTransacoesPagamentoConcessionarias(List<Object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
            };

            var transacoesPagamentoConcessionarias = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesPagamentoConcessionarias.Any()) return;

            foreach (var transacaoPagamentoConcessionaria in transacoesPagamentoConcessionarias)
            {
                var registroDeConcessionaria = ObterRegistroDeConcessionaria(transacaoPagamentoConcessionaria);
                listaDeRegistros.Add(registroDeConcessionaria);

                _traillerDoArquivo.QuantidadeDePagamentos++;
                _traillerDoArquivo.NumeroSequencialDoRegistroNoArquivo++;
                _traillerDoArquivo.ValorTotalDosPagamentos += registroDeConcessionaria.ValorTotalDePagamento;
            }
        }

        /// <summary>
        /// FGTS payments produce one FGTS record each. Their totals go into the same trailer
        /// fields.
        /// </summary>
        private void AdicioneTransacoesFgts(List<Object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts
            };

            var transacoesFgts = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesFgts.Any()) return;

            foreach (var transacaoFgts in transacoesFgts)
            {
                var registroDeFgts = ObterRegistroDeFgts(transacaoFgts);
                listaDeRegistros.Add(registroDeFgts);

                _traillerDoArquivo.QuantidadeDePagamentos++;
                _traillerDoArquivo.NumeroSequencialDoRegistroNoArquivo++;
                _traillerDoArquivo.ValorTotalDosPagamentos += registroDeFgts.ValorTotalDePagamento;
            }
        }

        /// <summary>
        /// The DareIcmsSp modality is written with the GARE ICMS import record class.
        /// </summary>
        private void AdicionaTransacoesGareIcmSimportacaoSp(List<Object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.DareIcmsSp
            };

            var transacoesGareIcmsSp = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesGareIcmsSp.Any()) return;

            foreach (var transacaoGareIcms in transacoesGareIcmsSp)
            {
                var registroDeGareIcmsImportacaoSp = ObterRegistroDeGareIcmsImportacaoSp(transacaoGareIcms);
                listaDeRegistros.Add(registroDeGareIcmsImportacaoSp);

                _traillerDoArquivo.QuantidadeDePagamentos++;
                _traillerDoArquivo.NumeroSequencialDoRegistroNoArquivo++;
                _traillerDoArquivo.ValorTotalDosPagamentos += registroDeGareIcmsImportacaoSp.ValorTotalDePagamento;
            }
        }

        private void AdicioneTransacoesTributoFederal(List<Object> listaDeRegistros)
        {
            // These four modalities share the federal tax record type. ConverterParaLancamento
            // maps all of them to TributoFederalCodigoBarras, so the payment type field tells them
            // apart only as that one value.
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.DarfSimples,
                EnumModalidadesDePagamentoGenerico.Gps,
                EnumModalidadesDePagamentoGenerico.Darj
            };

            var transacoesTributoFederal = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesTributoFederal.Any()) return;

            foreach (var transacao in transacoesTributoFederal)
            {
                var registroDeTributoFederal = ObterRegistroDeTributoFederal(transacao);
                listaDeRegistros.Add(registroDeTributoFederal);

                _traillerDoArquivo.QuantidadeDePagamentos++;
                _traillerDoArquivo.NumeroSequencialDoRegistroNoArquivo++;
                _traillerDoArquivo.ValorTotalDosPagamentos += registroDeTributoFederal.ValorTotalDePagamento;
            }
        }

        private void AdicioneTransacoesTributoMunicipal(List<Object> listaDeRegistros)
        {
            // These five modalities share the municipal record type, and all of them map to
            // TributoMunicipal in ConverterParaLancamento.
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                EnumModalidadesDePagamentoGenerico.Gnre,
                EnumModalidadesDePagamentoGenerico.Dpvat,
                EnumModalidadesDePagamentoGenerico.Ipva,
                EnumModalidadesDePagamentoGenerico.Gare
            };

            var transacoesTributoMunicipal = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoesTributoMunicipal.Any()) return;

            foreach (var transacao in transacoesTributoMunicipal)
            {
                var registroDeTributoMunicipal = ObterRegistroDeTributoMunicipal(transacao);
                listaDeRegistros.Add(registroDeTributoMunicipal);

                _traillerDoArquivo.QuantidadeDePagamentos++;
                _traillerDoArquivo.NumeroSequencialDoRegistroNoArquivo++;
                _traillerDoArquivo.ValorTotalDosPagamentos += registroDeTributoMunicipal.ValorTotalDePagamento;
            }
        }

        private SafraArrecadacao400Header ObterRegistroHeaderArquivo()
        {
            // NumeroDeRegistro reads the counter before any detail bumps it, so it is 1 on a new
            // instance. The company name only has its accents removed, whereas the details strip
            // symbols and upper-case it. The inscription type is numeric here (1 for CNPJ, 2 for
            // CPF).
            var registroHeaderArquivo =
                new SafraArrecadacao400Header
                {
                    TipoDeInscricao = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                    NumeroDeInscricao = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                    AgenciaEContaDaEmpresa = ObterAgenciaEContaDaEmpresa(),
                    NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                    CodigoDoMovimento = EnumTipoDeArquivo.Remessa.To<int>(),
                    DataDeGravacao = ContaCorrente.DataEHoraDaRemessa,
                    NumeroDoArquivo = ContaCorrente.NumeroDaRemessa.ToString(),
                    NumeroDeRegistro = _codigoSequencialParaRegistroNoArquivo.To<string>()
                };
            return registroHeaderArquivo;
        }

        private SafraArrecadacao400Concessionarias ObterRegistroDeConcessionaria(TransacaoDePagamento transacaoDePagamento)
        {
            // The barcode has its symbols removed and is upper-cased. The typed line
            // (LinhaDigitavel) is copied into MensagemOcorrencia, as in all detail records.
            var registroConcessionaria =
                new SafraArrecadacao400Concessionarias
                {
                    TipoDeOperacao = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    NumeroDeControleSafra = transacaoDePagamento.NossoNumero.RemovaSimbolos().EmMaisculo(),
                    NumeroControleCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                    TipoDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento).To<int>(),
                    DataDePagamento = transacaoDePagamento.DataDePagamento,
                    ValorTotalDePagamento = transacaoDePagamento.ValorDoPagamento,
                    NomeOuRazaoSocialDoContribuinte = ContaCorrente.Sacado.Nome.NoSimbols().ToUpper(),
                    CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                    DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                    NumeroSequencialDoRegistroNoArquivo = ObterProximoNumeroDeLoteDeServico().ToString(),
                    MensagemOcorrencia = transacaoDePagamento.LinhaDigitavel,
                    NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa
                };
            return registroConcessionaria;
        }

        private SafraArrecadacao400Fgts ObterRegistroDeFgts(TransacaoDePagamento transacaoDePagamento)
        {
            // Unlike the other details, the contributor name comes from the transaction's Cedente
            // and is used as it is, not from the account holder. The record also carries
            // IdentificadorFgts and has no due date.
            var registroFgts =
                new SafraArrecadacao400Fgts
                {
                    TipoDeOperacao = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    NumeroDeControleSafra = transacaoDePagamento.NossoNumero.RemovaSimbolos().EmMaisculo(),
                    NumeroControleCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                    TipoDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento).To<int>(),
                    DataDePagamento = transacaoDePagamento.DataDePagamento,
                    ValorTotalDePagamento = transacaoDePagamento.ValorDoPagamento,
                    NomeOuRazaoSocialDoContribuinte = transacaoDePagamento.Cedente.Nome,
                    CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                    NumeroSequencialDoRegistroNoArquivo = ObterProximoNumeroDeLoteDeServico().ToString(),
                    MensagemOcorrencia = transacaoDePagamento.LinhaDigitavel,
                    NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa,
                    IdentificadorDoContribuinte = transacaoDePagamento.IdentificadorFgts
                };
            return registroFgts;
        }

        private SafraArrecadacao400GareIcmsImportacao ObterRegistroDeGareIcmsImportacaoSp(TransacaoDePagamento transacaoDePagamento)
        {
            // Same fields as the concessionaire record except the due date.
            var registroGareIcms =
                new SafraArrecadacao400GareIcmsImportacao
                {
                    TipoDeOperacao = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    NumeroDeControleSafra = transacaoDePagamento.NossoNumero.RemovaSimbolos().EmMaisculo(),
                    NumeroControleCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                    TipoDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento).To<int>(),
                    DataDePagamento = transacaoDePagamento.DataDePagamento,
                    ValorTotalDePagamento = transacaoDePagamento.ValorDoPagamento,
                    NomeOuRazaoSocialDoContribuinte = ContaCorrente.Sacado.Nome.NoSimbols().ToUpper(),
                    CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                    NumeroSequencialDoRegistroNoArquivo = ObterProximoNumeroDeLoteDeServico().ToString(),
                    MensagemOcorrencia = transacaoDePagamento.LinhaDigitavel,
                    NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa
                };
            return registroGareIcms;
        }

        private SafraArrecadacao400TributoFederal ObterRegistroDeTributoFederal(TransacaoDePagamento transacaoDePagamento)
        {
            // Built the same way as the concessionaire record but without a due date. The barcode
            // and name are cleaned the same way.
            var registroTributoFederal =
                new SafraArrecadacao400TributoFederal
                {
                    TipoDeOperacao = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    NumeroDeControleSafra = transacaoDePagamento.NossoNumero.RemovaSimbolos().EmMaisculo(),
                    NumeroControleCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                    TipoDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento).To<int>(),
                    DataDePagamento = transacaoDePagamento.DataDePagamento,
                    ValorTotalDePagamento = transacaoDePagamento.ValorDoPagamento,
                    NomeOuRazaoSocialDoContribuinte = ContaCorrente.Sacado.Nome.NoSimbols().ToUpper(),
                    CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                    NumeroSequencialDoRegistroNoArquivo = ObterProximoNumeroDeLoteDeServico().ToString(),
                    MensagemOcorrencia = transacaoDePagamento.LinhaDigitavel,
                    NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa
                };
            return registroTributoFederal;
        }

        private SafraArrecadacao400TributoMunicipal ObterRegistroDeTributoMunicipal(TransacaoDePagamento transacaoDePagamento)
        {
            // Same field mapping as the federal tax record, written with the municipal record
            // class.
            var registroTributoMunicipal =
                new SafraArrecadacao400TributoMunicipal
                {
                    TipoDeOperacao = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    NumeroDeControleSafra = transacaoDePagamento.NossoNumero.RemovaSimbolos().EmMaisculo(),
                    NumeroControleCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                    TipoDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento).To<int>(),
                    DataDePagamento = transacaoDePagamento.DataDePagamento,
                    ValorTotalDePagamento = transacaoDePagamento.ValorDoPagamento,
                    NomeOuRazaoSocialDoContribuinte = ContaCorrente.Sacado.Nome.NoSimbols().ToUpper(),
                    CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                    NumeroSequencialDoRegistroNoArquivo = ObterProximoNumeroDeLoteDeServico().ToString(),
                    MensagemOcorrencia = transacaoDePagamento.LinhaDigitavel,
                    NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa
                };
            return registroTributoMunicipal;
        }

        /// <summary>
        /// Both AutorizaAgendamento and ReAutorizarAgendamento become Autorizacao, and
        /// DesautorizaAgendamento becomes Bloqueio. Any other code throws a plain Exception naming
        /// the code. Records are built while the list is built, so one such payment stops the whole
        /// file.
        /// </summary>
        private static int ConverterParaTipoDeOperacao(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return EnumTiposDeMovimentosCnab400.Inclusao.To<int>();
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return EnumTiposDeMovimentosCnab400.Autorizacao.To<int>();
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return EnumTiposDeMovimentosCnab400.Bloqueio.To<int>();
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return EnumTiposDeMovimentosCnab400.Autorizacao.To<int>();
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return EnumTiposDeMovimentosCnab400.Exclusao.To<int>();
                default:
                    throw new Exception(string.Format("Instrucao de Movimento {0} não convertida para Tipo de Operação", codigoDeInstrucaoDeMovimento));
            }
        }

        /// <summary>
        /// Groups the generic modalities into the bank's payment types, which the detail builders
        /// store as an int. A modality listed in none of the filter arrays never reaches this
        /// method, because it is dropped earlier rather than reported.
        /// </summary>
        private EnumFormaDePagamentoCnab400? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamentoCnab400.ContaDeConcessionaria;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDePagamentoCnab400.Darf;
                case EnumModalidadesDePagamentoGenerico.Gps:
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                    return EnumFormaDePagamentoCnab400.TributoFederalCodigoBarras;
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                    return EnumFormaDePagamentoCnab400.DareSP;
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return EnumFormaDePagamentoCnab400.TributoMunicipal;
                default:
                    throw new Exception(string.Format("Modalidade de Pagamento {0} nâo permitida para o layout", modalidadesDePagamento));
            }
        }

        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // Where keeps the input order. ToList runs the query once, so the Any check and the
            // foreach do not enumerate the payments twice. Duplicate payments are kept as separate
            // entries.
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                                .ToList();
        }

        /// <summary>
        /// Builds a 14-character field: 5 for the agency and 9 for the account plus check digit.
        /// Example: agency "123", account "4567-8" and digit "9" give "00123" + "000045679" =
        /// "00123000045679".
        /// </summary>
        private string ObterAgenciaEContaDaEmpresa()
        {
            var agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos();
            // Pads on the left with zeros to 5 characters. A longer agency keeps its leftmost 5
            // characters.
            agencia = agencia.Trim().PadLeft(5, '0').Substring(0, 5);

            // Uses only the text before the first hyphen, or the whole string if there is no
            // hyphen. It is padded to 8 and cut to the leftmost 8, without removing symbols or
            // spaces.
            var conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.Split('-')[0].PadLeft(8, '0').Substring(0, 8);
            var dac = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos();

            var contaFormatada = conta + dac;

            // An empty digit leaves 8 characters, which are padded to 9 ("000004567"). A
            // two-character digit makes 10 characters, and the last one is cut off.
            contaFormatada = contaFormatada.Trim().PadLeft(9, '0').Substring(0, 9);

            return agencia + contaFormatada;
        }

        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Numeric code used by the header only: 1 for CNPJ, 2 for CPF. Any other value throws
            // ArgumentOutOfRangeException.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 2;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
