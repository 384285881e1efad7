/*
 * Turns the collection account in ContaCorrenteCobranca and its billing documents into the record
 * objects of a Banco do Brasil CNAB 240 remittance, and supplies the FileHelpers MultiRecordEngine
 * that writes them out. CrieListaDeRegistros fixes the order: file header, one lot header, then
 * for each document a P and a Q segment, an optional R segment (discounts two and three and the
 * fine) and an optional S segment (e-mail), then the lot trailer and the file trailer. Three
 * instance counters tie the records together: one numbers lots, one numbers detail segments, and
 * one counts every record of the lot. The counters only grow and no shown method resets them, so
 * the trailers must be built after every segment has been added.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio4
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;

    public class RemessaBancoDoBrasilCob240Convenio4 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Running number handed to each detail segment (P, Q, R, S) through
        /// ObterSequencialRegistroNoArquivo; it is pre-incremented, so the first segment gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Last lot number handed out by ObterLoteDeServico; a new instance starts at 0, so the
        /// single lot header built here gets 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }

        /// <summary>
        /// Records counted in the lot so far: the lot header, each P, Q and emitted R or S segment,
        /// and the lot trailer itself; the file header and file trailer are not counted.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoDoBrasilCob240Convenio4() =>
            this.LayoutBancario = new BancoDoBrasilCob240Convenio4Layout();

        /// <summary>
        /// FileHelpers writes each object with the layout of its runtime type, so any record class
        /// put into the list must also be registered here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(
                typeof(BancoDoBrasilCob240Header),
                typeof(BancoDoBrasilCob240HeaderLote),
                typeof(BancoDoBrasilCob240SegmentoP),
                typeof(BancoDoBrasilCob240SegmentoQ),
                typeof(BancoDoBrasilCob240SegmentoR),
                typeof(BancoDoBrasilCob240SegmentoS1E2),
                typeof(BancoDoBrasilCob240SegmentoS3),
                typeof(BancoDoBrasilCob240TrailerLote),
                typeof(BancoDoBrasilCob240Trailer)

            );

        /// <summary>
        /// The three calls must keep this order, because the trailers count what the earlier steps
        /// have already placed in the list.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = this.ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        /// <summary>
        /// Adds one lot header and then, for each document, its P and Q segments and any R or S
        /// segment; with no documents the lot holds only its header.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var headerDeLote = ObterHeaderLote();
            listaDeRegistros.Add(headerDeLote);

            // Each segment calls the sequence counter as it is built, so each document's segments
            // are numbered in the order P, Q, R, S, and the next document continues from there:
            // two documents with only P and Q give 1, 2, 3, 4.
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento);
                // P and Q are given the header's lot number after they are built, while R and S
                // receive it as an argument.
                segmentoP.LoteDeServico = headerDeLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                var segmentoQ = ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = headerDeLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                var segmentoR = ObterSegmentoR(documento, headerDeLote.LoteDeServico);
                if (segmentoR != null)
                    listaDeRegistros.Add(segmentoR);

                var segmentoS8Email = ObterSegmentoS8Email(documento, headerDeLote.LoteDeServico);
                if (segmentoS8Email != null)
                    listaDeRegistros.Add(segmentoS8Email);
            }
        }

        /// <summary>
        /// Gives back null, and leaves both counters untouched, unless the bank is asked to send
        /// the boleto by e-mail and the payer has an address; otherwise the address goes out in the
        /// message field of an S segment with print type "8".
        /// </summary>
        private BancoDoBrasilCob240SegmentoS1E2 ObterSegmentoS8Email(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.BancoEnviaBoletoPorEmail)
                return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            // Counted only after both checks pass, so skipped segments do not inflate the lot
            // trailer's total.
            this.TotalRegistroLote++;

            var segmentoR = new BancoDoBrasilCob240SegmentoS1E2()
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                TipoImpressao = "8",
                SequencialRegistroLote = this.ObterSequencialRegistroNoArquivo().To<string>(),
                Mensagem = documento.Sacado.EnderecoDeEmail
            };

            return segmentoR;
        }

        /// <summary>
        /// Builds the R segment from fine and discount messages meant for the remittance, or gives
        /// back null when there is nothing to send, in which case neither counter moves.
        /// </summary>
        private BancoDoBrasilCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Only messages with destination BoletoERemessa or Remessa are used; messages for the
            // boleto alone never reach the file.
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (mensagens.Count() == 0)
                return null;

            var descontos = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto).OrderBy(x => x.Codigo).ToList();
            var multa = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // With no discount, a fine worth exactly zero leaves nothing to report. If there are
            // no discounts, the list still holds at least one message, so a fine exists whenever
            // this line is reached.
            if (!descontos.Any() && multa?.Valor == 0.00m)
                return null;

            // The lowest-coded discount's instruction code is used for both the second and third
            // discount slots; that discount itself travels in segment P as discount one.
            var codigoDesconto = descontos.FirstOrDefault()?.CodigoInstrucao;

            this.TotalRegistroLote++;

            var segmentoR = new BancoDoBrasilCob240SegmentoR()
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = this.ObterSequencialRegistroNoArquivo().To<string>(),
                AcaoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                CodigoDesconto2 = codigoDesconto,
                CodigoDesconto3 = codigoDesconto,
            };

            // Discounts two and three are written only when the account does not use a discount
            // per day of early payment. Ordered by Codigo, the second and third entries fill them:
            // codes 1, 2, 3 give values and dates from codes 2 and 3.
            if (!this.ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao)
            {
                var descontoDois = descontos.Skip(1).FirstOrDefault();

                // A missing entry or a code of zero or below leaves that slot's value and date
                // unset.
                if (descontoDois?.Codigo > 0)
                {
                    segmentoR.ValorDesconto2 = descontoDois.Valor;
                    segmentoR.DataDesconto2 = descontoDois.Data.ToString("ddMMyyyy");
                }

                var descontoTres = descontos.Skip(2).FirstOrDefault();

                if (descontoTres?.Codigo > 0)
                {
                    segmentoR.ValorDesconto3 = descontoTres.Valor;
                    segmentoR.DataDesconto3 = descontoTres.Data.ToString("ddMMyyyy");
                }
            }

            // With no fine, or a fine of zero or below, the segment goes out carrying only the
            // discounts.
            if (!(multa?.Valor > 0.00m))
                return segmentoR;

            segmentoR.CodigoMulta = multa.CodigoInstrucao;
            segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");
            // When the instruction code is not the Percentual code, the money value is used;
            // otherwise the percentage. Either number is formatted with two decimals under the
            // current culture and its comma and dot are passed to RemoveCharacter.
            segmentoR.ValorMulta = multa.CodigoInstrucao != TipoMultaEnum.Percentual.To<int>().ToString() ? multa.Valor.ToString("N2").RemoveCharacter(",.", string.Empty) : multa.Percentual.ToString("N2").RemoveCharacter(",.", string.Empty);

            return segmentoR;
        }

        /// <summary>
        /// Draws the next lot number (1 on a fresh instance) and counts the header toward the lot
        /// total. Agency and account keep only the text before the first '-', with their check
        /// digits taken from separate fields, and a null CobrancaCedente becomes "0".
        /// </summary>
        private BancoDoBrasilCob240HeaderLote ObterHeaderLote()
        {
            var headerDeLote = new BancoDoBrasilCob240HeaderLote
            {
                CodigoConvenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                VariacaoDaCarteira = this.ContaCorrenteCobranca.OutrasInformacoes1,
                CobrancaCedente = this.ContaCorrenteCobranca.OutrasInformacoes2 ?? "0",
                NumeroDaCarteira = this.ContaCorrenteCobranca.Carteira.Codigo,
                Banco = this.ContaCorrenteCobranca.Banco,
                Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGravacao = DateTime.Now.Date,
                LayoutLote = "042",
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                TipoInscricao = ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroSeqRetorno = this.ContaCorrenteCobranca.NumeroRemessa.To<string>(),
            };

            TotalRegistroLote++;

            return headerDeLote;
        }

        /// <summary>
        /// Fills the main title data in the initializer and then runs the fill helpers. Their order
        /// matters: the foreign-currency step runs last and overwrites the currency code and title
        /// value set above.
        /// </summary>
        private BancoDoBrasilCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            this.TotalRegistroLote++;
            var segmentoP = new BancoDoBrasilCob240SegmentoP
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                AcaoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                Carteira = ConversorDeCarteiraBancoDoBrasil240.ObterConversaoDaCarteira(this.ContaCorrenteCobranca),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.", string.Empty),
                CodigoMoeda = 9.ToString(),
                TipoDeDocumento = "2",
                SequencialRegistroLote = this.ObterSequencialRegistroNoArquivo().To<string>(),
                IndicacaoEmissao = documento.BancoEmiteBoleto ? "1" : "2",
                IndicacaoDistribuicao = this.ObterTipoDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastro = "1",
                ValorAbatimento = documento.ValorAbatimento,
            };

            // The document's own nosso numero, with hyphens removed, is sent only when the bank
            // neither prints the boleto nor generates that number.
            if (!documento.BancoEmiteBoleto && !documento.BancoGeraNossoNumero)
            {
                segmentoP.NossoNumero = documento.NossoNumero.RemoveCharacter("-", "");
            }

            // The write-off or return code and its days are sent only for a positive code; zero
            // leaves both fields unset.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            PreencherDesconto1(documento, segmentoP);
            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);
            PreencherMoedaEstrangeiraSeNecessario(documento, segmentoP);

            // The collecting agency is filled only when CendenteDifBoleto is set, and stays null
            // when AgenciaCedente is null.
            if (!documento.CendenteDifBoleto)
                return segmentoP;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente?.NoSimbols();

            return segmentoP;
        }

        /// <summary>
        /// Maps the document's emission type and then forces the result to "0" when the account
        /// generates a Pix QR code or its remittance action is "61", overriding the mapping.
        /// </summary>
        private string ObterTipoDistribuicaoBoleto(DocumentoCobranca documento)
        {
            var indicacaoDistribuicao = this.ObterTipoDeDistribuicaoBoleto(documento);

            if (this.ContaCorrenteCobranca.GerarQrCodePix || this.ContaCorrenteCobranca.AcaoRemessa == "61")
                return (0m).ToString(System.Globalization.CultureInfo.InvariantCulture);

            return indicacaoDistribuicao;
        }

        /// <summary>
        /// BancoEmiteEnvia and EmpresaEmiteBancoEnvia give "1", the two e-mail variants give "3",
        /// and EmpresaEmiteEnvia or any other value gives "2".
        /// </summary>
        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    return "1";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                    return "3";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                    return "2";

                default:
                    return "2";
            }
        }

        /// <summary>
        /// For foreign-currency titles the currency quantity fills both the IOF field and the title
        /// value, now formatted with five decimals, and the currency code changes from "9" to "2".
        /// </summary>
        private void PreencherMoedaEstrangeiraSeNecessario(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            if (!documento.MoedaEstrangeira) return;

            segmentoP.ValorIof = documento.QuantidadeMoeda;
            segmentoP.CodigoMoeda = 2.ToString();
            segmentoP.ValorDoTitulo = documento.QuantidadeMoeda.ToString("N5").RemoveCharacter(",.", string.Empty);
        }

        /// <summary>
        /// Foreign-currency titles get no first discount; without a qualifying discount message the
        /// P discount fields stay unset.
        /// </summary>
        private static void PreencherDesconto1(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            if (documento.MoedaEstrangeira) return;

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the lowest-coded discount message aimed at the remittance is used, matching the
            // order the R segment uses for discounts two and three.
            var mensagemDesconto = documento.Mensagens.OrderBy(x => x.Codigo).FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum));

            if (mensagemDesconto == null) return;

            segmentoP.CodigoDesconto = mensagemDesconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = mensagemDesconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = mensagemDesconto.Valor;

        }

        /// <summary>
        /// Sets exactly one protest outcome: a Negativar document gets code "8" with its own days,
        /// otherwise the first protest message for the remittance supplies code and days, and with
        /// neither the NaoProtestar code is sent without days.
        /// </summary>
        private static void PreencherProtesto(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar)
            {
                segmentoP.CodigoProtesto = "8";
                segmentoP.DiasProtesto = documento.DiasProtesto.To<string>();
                return;
            }

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagensProtesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));

            if (mensagensProtesto != null)
            {
                segmentoP.CodigoProtesto = mensagensProtesto.CodigoInstrucao;
                segmentoP.DiasProtesto = mensagensProtesto.DiasAplicar.To<string>();
                return;
            }

            segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
        }

        /// <summary>
        /// When the first qualifying interest message carries the ValorPorDia code, JurosDia
        /// receives its money value; with any other code it receives the message's percentage. With
        /// no interest message only the code "3" is written, with no date or rate.
        /// </summary>
        private static void PreencherJuros(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));

            if (juros != null)
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");

                var percentual = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                    ? juros.Valor
                    : juros.Percentual;

                segmentoP.JurosDia = percentual;
            }
            else
            {
                segmentoP.CodigoJuros = "3";
            }
        }

        /// <summary>
        /// Counts toward the lot and takes the next sequence number. Payer name, district and city
        /// are uppercased with accents removed, and the guarantor's inscription type stays empty
        /// when the guarantor has no CNPJ or CPF.
        /// </summary>
        private BancoDoBrasilCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            TotalRegistroLote++;
            var segmentoQ = new BancoDoBrasilCob240SegmentoQ()
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                TipoInscricaoSacado = this.ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                AcaoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = this.ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome,
                SequencialRegistroLote = this.ObterSequencialRegistroNoArquivo().To<string>()
            };

            return segmentoQ;
        }

        /// <summary>
        /// Joins address type, street, number and complement; a null part becomes empty text. For
        /// example "RUA", "FLORES", "10" and a null complement give "RUA FLORES, 10 -" after
        /// trimming.
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento) =>
        $"{documento.Sacado.TipoDeEndereco?.NoAccents()} {documento.Sacado?.Endereco?.NoAccents()}, {documento.Sacado.NumeroDoEndereco?.NoAccents()} - {documento.Sacado.ComplementoDoEndereco?.NoAccents()}".Trim().TrimStart();

        /// <summary>
        /// An empty type keeps a guarantor-less document from reporting a CNPJ or CPF type.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento) =>
            string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ? "" : this.ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);

        private int ObterLoteDeServico() =>
            ++this.LoteDeRegistro;

        /// <summary>
        /// The lot trailer goes in before the file trailer is built, so the file trailer's count
        /// includes it.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerDoLote = this.ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerDoLote);

            var trailer = this.ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// With the order set in CrieListaDeRegistros the list holds one lot header, so
        /// QuantidadeLote is "1". The record count adds 1 for the trailer itself: two documents
        /// with only P and Q give 7 records so far and a total of 8.
        /// </summary>
        private BancoDoBrasilCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            var headersDeLotes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoDoBrasilCob240HeaderLote)).Cast<BancoDoBrasilCob240HeaderLote>().Count();

            var trailer = new BancoDoBrasilCob240Trailer()
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                QuantidadeLote = headersDeLotes.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count + 1).ToString(),
            };

            return trailer;
        }

        /// <summary>
        /// Increments the lot total first so the trailer counts itself: a lot header, two documents
        /// with only P and Q, and this trailer give 6. The lot number is copied from the first lot
        /// header in the list.
        /// </summary>
        private BancoDoBrasilCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            this.TotalRegistroLote++;

            var headerDeLote = (BancoDoBrasilCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoDoBrasilCob240HeaderLote));

            var trailerLote = new BancoDoBrasilCob240TrailerLote
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                LoteDeServico = headerDeLote?.LoteDeServico,
                QuantidadeRegistroLote = this.TotalRegistroLote.ToString()
            };

            return trailerLote;
        }

        /// <summary>
        /// Built before any lot is opened, so it takes no lot number or sequence and is not counted
        /// in TotalRegistroLote. The generation date and the HHmmss time are read from the clock
        /// separately, and the remittance number doubles as the file sequence.
        /// </summary>
        private BancoDoBrasilCob240Header ObterRegistroHeaderArquivo()
        {
            var headerArquivo = new BancoDoBrasilCob240Header()
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                TipoInscricao = this.ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                NumeroDaCarteira = this.ContaCorrenteCobranca.Carteira.Codigo,
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                VariacaoDaCarteira = this.ContaCorrenteCobranca.OutrasInformacoes1,
                CobrancaCedente = this.ContaCorrenteCobranca.OutrasInformacoes2 ?? "0",
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "BANCO DO BRASIL S.A",
                SequencialArquivo = this.ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return headerArquivo;
        }

        /// <summary>
        /// Pre-increment hands out 1, 2, 3 and so on across all documents of the lot.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() =>
            ++this.SequencialRegistroArquivo;

        /// <summary>
        /// CNPJ gives "2", CPF gives "1", and any other value gives "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
