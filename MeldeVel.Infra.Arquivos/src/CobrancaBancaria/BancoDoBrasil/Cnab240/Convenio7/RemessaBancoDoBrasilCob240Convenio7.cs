/*
 * Builds the ordered list of records for a Banco do Brasil CNAB 240 collection remittance file and
 * the FileHelpers MultiRecordEngine that writes them. CrieListaDeRegistros produces the file
 * header, then one lot header, then for each collection document a P and a Q segment with optional
 * R (fine/discounts) and S (e-mail) segments, then the lot trailer and the file trailer. Three
 * private counters are shared across the builders: the segment sequence, the lot number and the
 * lot record count. The trailers are computed from the list already built and from these counters,
 * so they must come last. Nothing in this class resets the counters, so a second call on the same
 * instance continues numbering from where the first stopped.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio7
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio7;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Classe responsável por gerar arquivos de remessa do Banco do Brasil - Cnab240 - Convenio - 7.
    /// </summary>
    public class RemessaBancoDoBrasilCob240Convenio7 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Written as TipoServico in the lot header.
        /// </summary>
        private const string tipoRemessaInclusao = "01";
        /// <summary>
        /// Used in the count and amount comparisons below.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// Per-segment sequence handed out by ObterSequencialRegistroNoArquivo to each P, Q, R and
        /// S segment, so the first P gets 1 and its Q gets 2; headers and trailers do not take a
        /// number from it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Lot counter advanced by ObterLoteDeServico; the single lot built per file gets 1 on a
        /// fresh instance.
        /// </summary>
        private int LoteDeRegistro { get; set; }

        /// <summary>
        /// Counts every record inside the lot: lot header, each P, Q, R and S, and the lot trailer
        /// itself; for one document with only P and Q it reaches 4.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        /// <summary>
        /// Inicializa uma nova instancia da classe <see cref="RemessaBancoDoBrasilCob240Convenio7"/> class.
        /// </summary>
        public RemessaBancoDoBrasilCob240Convenio7()
        {
            this.LayoutBancario = new BancoDoBrasilCob240Convenio7Layout();
        }

        #region BaseGerarArquivoRemessaCobranca

        /// <inheritdoc/>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object that CrieListaDeRegistros adds is an instance of one of these types,
            // which lets the engine pick the layout for each record while writing.
            Type[] listaDeTipos = new Type[]
            {
                typeof(BancoDoBrasilCob240Header),
                typeof(BancoDoBrasilCob240HeaderLote),
                typeof(BancoDoBrasilCob240SegmentoP),
                typeof(BancoDoBrasilCob240SegmentoQ),
                typeof(BancoDoBrasilCob240SegmentoR),
                typeof(BancoDoBrasilCob240SegmentoS1E2),
                typeof(BancoDoBrasilCob240SegmentoS3),
                typeof(BancoDoBrasilCob240TrailerLote),
                typeof(BancoDoBrasilCob240Trailer)
            };
            return new MultiRecordEngine(listaDeTipos);
        }

        /// <inheritdoc />
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The order of these calls matters: the trailers count the records and read the lot
            // header from this list, so they have to be added after everything else.
            List<object> listaDeRegistros = new List<object>();
            this.AdicioneHeader(listaDeRegistros);
            this.AdicioneRegistros(listaDeRegistros);
            this.AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = this.ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // The lot header is built first because it increments the lot counter and fixes the
            // LoteDeServico string that every segment of the lot copies.
            var loteDoArquivo = this.ObterHeaderLote();
            listaDeRegistros.Add(loteDoArquivo);

            // inicio de um loop para cada documento de cobraçã na lista a ser mandado para banco.
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Adiciono segmento p
                var segmentoP = this.ObterSegmentoP(documento);
                // P and Q builders do not set the lot, so it is copied here; the R and S builders
                // receive it as an argument instead.
                segmentoP.LoteDeServico = loteDoArquivo.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                // adiciono segmento Q
                var segmentoQ = this.ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = loteDoArquivo.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                // Adiciono o segmento R caso exista algum valor
                var segmentoR = this.ObterSegmentoR(documento, loteDoArquivo.LoteDeServico);
                // A null R means the document has no fine or discount messages that go to the
                // remittance.
                if (segmentoR != null) { listaDeRegistros.Add(segmentoR); }

                // Adiciono o segmento S de e-mail caso exista
                var segmentoS8Email = this.ObterSegmentoS8Email(documento, loteDoArquivo.LoteDeServico);
                if (segmentoS8Email != null) { listaDeRegistros.Add(segmentoS8Email); }
            }
            // final do loop.
        }

        /// <summary>
        /// Yields an S segment of print type 8 carrying the payer's e-mail address, or null when
        /// the bank is not asked to send the boleto by e-mail or the payer has no address; only a
        /// returned segment consumes a sequence number and a lot count.
        /// </summary>
        private BancoDoBrasilCob240SegmentoS1E2 ObterSegmentoS8Email(DocumentoCobranca documento, string loteServico)
        {
            if (documento.BancoEnviaBoletoPorEmail == false)
            {
                return null;
            }

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
            {
                return null;
            }

            // Counted only after both checks pass, so a skipped S segment leaves the lot total and
            // the sequence unchanged.
            this.TotalRegistroLote++;
            var segmentoS8Email = new BancoDoBrasilCob240SegmentoS1E2
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                TipoImpressao = "8",
                SequencialRegistroLote = this.ObterSequencialRegistroNoArquivo().To<string>(),
                Mensagem = documento.Sacado.EnderecoDeEmail
            };
            return segmentoS8Email;
        }

        /// <summary>
        /// Collects Multa and Desconto messages whose destination includes the remittance; with
        /// none it returns null, and it also returns null when there is no discount and the fine's
        /// value is exactly zero.
        /// </summary>
        private BancoDoBrasilCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagensADevolver = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (mensagensADevolver.Count() == Zero)
            {
                return null;
            }

            var listaDeDescontos = mensagensADevolver
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto)
                .OrderBy(x => x.Codigo).ToList();
            var multa = mensagensADevolver.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // Example: one Multa message with Valor 0 and no discounts yields null here; the same
            // fine with Valor 5 goes on and produces an R with fine fields.
            if (listaDeDescontos.Any() == false && (multa?.Valor == decimal.Zero))
            {
                return null;
            }

            #region Segmento R

            // Both discount codes take the instruction code of the lowest-Codigo discount, even
            // when there is only one discount; that first discount's values themselves go into
            // segment P through PreencherDesconto1.
            var codigoDasMensagens = listaDeDescontos.FirstOrDefault()?.CodigoInstrucao;

            var segmentoR = new BancoDoBrasilCob240SegmentoR
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = this.ObterSequencialRegistroNoArquivo().To<string>(),
                AcaoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                CodigoDesconto2 = codigoDasMensagens,
                CodigoDesconto3 = codigoDasMensagens
            };

            // The segment is committed from this point on, so it joins the lot count, matching the
            // sequence number already taken above.
            this.TotalRegistroLote++;

            // When DescontoPorDiaDeAntecipacao is true, the second and third discount values and
            // dates stay empty, while their codes were already set above.
            if (this.ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao == false)
            {
                // Skip(1) gives the discount with the second-lowest Codigo; a missing item or a
                // Codigo of zero or less makes the null-propagated comparison false and leaves the
                // fields unset.
                var desconto2 = listaDeDescontos.Skip(1).FirstOrDefault();
                if (desconto2?.Codigo > Zero)
                {
                    segmentoR.ValorDesconto2 = desconto2.Valor;
                    segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
                }

                var desconto3 = listaDeDescontos.Skip(2).FirstOrDefault();
                if (desconto3?.Codigo > Zero)
                {
                    segmentoR.ValorDesconto3 = desconto3.Valor;
                    segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
                }
            }

            // With no fine, or a fine of zero or less, the segment carries only the discount
            // fields.
            if (multa == null || multa.Valor <= Zero)
            {
                return segmentoR;
            }

            segmentoR.CodigoMulta = multa.CodigoInstrucao;
            segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");

            // codigo para cálculo em percentual da multa
            segmentoR.ValorMulta = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString() ? multa.Percentual.ToString("N2").RemoveCharacter(",.") :
                multa.Valor.ToString("N2").RemoveCharacter(",.");
            #endregion

            return segmentoR;
        }

        /// <summary>
        /// Fills the lot header from the collection account and advances the lot number.
        /// Split('-')[0] keeps the text before the first hyphen, so "1234-5" gives "1234" and a
        /// value with no hyphen is kept whole. CobrancaCedente falls back to "0" when
        /// OutrasInformacoes2 is null.
        /// </summary>
        private BancoDoBrasilCob240HeaderLote ObterHeaderLote()
        {
            var headerLote = new BancoDoBrasilCob240HeaderLote
            {
                CodigoConvenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                NumeroDaCarteira = this.ContaCorrenteCobranca.Carteira.Codigo,
                Banco = this.ContaCorrenteCobranca.Banco,
                Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGravacao = DateTime.Now.Date,
                LayoutLote = "042",
                TipoOperacao = "R",
                TipoServico = tipoRemessaInclusao,
                LoteDeServico = this.ObterLoteDeServico().ToString(),
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                TipoInscricao = this.ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroSeqRetorno = this.ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                VariacaoDaCarteira = this.ContaCorrenteCobranca.OutrasInformacoes1,
                CobrancaCedente = this.ContaCorrenteCobranca.OutrasInformacoes2 ?? "0"
            };

            // The lot header is the first record counted in TotalRegistroLote.
            this.TotalRegistroLote++;
            return headerLote;
        }

        /// <summary>
        /// Counts the segment and takes its sequence number before filling the fields, then applies
        /// the optional parts: nosso numero, write-off, discount, interest, protest, foreign
        /// currency and collection agency.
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
                ValorDoTitulo = documento.ValorDocumento.ToString("N2").RemoveCharacter(",."),
                CodigoMoeda = 9.ToString(),
                TipoDeDocumento = "2",
                SequencialRegistroLote = this.ObterSequencialRegistroNoArquivo().To<string>(),
                IndicacaoEmissao = documento.BancoEmiteBoleto ? "1" : "2",
                IndicacaoDistribuicao = this.ObterTipoDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastro = "1",
                ValorAbatimento = documento.ValorAbatimento
            };

            // The nosso numero is sent only when the company both issues the boleto and generates
            // the number; otherwise the field stays unset.
            if (documento.BancoEmiteBoleto == false && documento.BancoGeraNossoNumero == false)
            {
                segmentoP.NossoNumero = documento.NossoNumero.RemoveCharacter("-", "");
            }

            // The code is cast to decimal so that only positive codes write the write-off code and
            // the days; zero leaves both fields unset.
            if ((decimal)documento.CodigoBaixaDevolucao > decimal.Zero)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            PreencherDesconto1(documento, segmentoP);
            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);
            // Must run after the initializer because it overwrites CodigoMoeda ("9") and
            // ValorDoTitulo for foreign-currency documents.
            this.PreencherMoedaEstrangeiraSeNecessario(documento, segmentoP);

            // The collecting agency is filled only when CendenteDifBoleto is true; the
            // null-conditional leaves it null when AgenciaCedente is null.
            if (documento.CendenteDifBoleto == false)
            {
                return segmentoP;
            }

            segmentoP.AgenciaCobranca = documento.AgenciaCedente?.NoSimbols();

            return segmentoP;
        }

        /// <summary>
        /// Forces distribution "0" (decimal zero printed invariantly) when the account generates a
        /// Pix QR code or the remittance action is "61"; otherwise the document's own emission type
        /// decides.
        /// </summary>
        private string ObterTipoDistribuicaoBoleto(DocumentoCobranca documento)
        {
            return this.ContaCorrenteCobranca.GerarQrCodePix || this.ContaCorrenteCobranca.AcaoRemessa == "61"
                ? decimal.Zero.ToString(System.Globalization.CultureInfo.InvariantCulture)
                : this.ObterTipoDeDistribuicaoBoleto(documento);
        }

        /// <summary>
        /// Maps the emission type to a distribution code: bank sends gives "1", e-mail sending
        /// gives "3", and company sends or any other value gives "2".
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

                default: return "2";
            }
        }

        /// <summary>
        /// For a foreign-currency document, the quantity of currency goes into ValorIof, the
        /// currency code changes from "9" to "2", and the title value is rewritten from the
        /// quantity formatted with five decimals (N5).
        /// </summary>
        private void PreencherMoedaEstrangeiraSeNecessario(
            DocumentoCobranca documento,
            BancoDoBrasilCob240SegmentoP segmentoP)
        {
            if (documento.MoedaEstrangeira == false)
            {
                return;
            }

            segmentoP.ValorIof = documento.QuantidadeMoeda;
            segmentoP.CodigoMoeda = 2.ToString();

            segmentoP.ValorDoTitulo = documento.QuantidadeMoeda.ToString("N5").RemoveCharacter(",.");
        }

        /// <summary>
        /// Takes the discount message with the lowest Codigo that goes to the remittance. No match
        /// leaves the discount fields of P unset.
        /// </summary>
        private static void PreencherDesconto1(
            DocumentoCobranca documento,
            BancoDoBrasilCob240SegmentoP segmentoP)
        {
            // Unlike the R segment, this choice does not require a positive Codigo, so the lowest
            // code wins even when it is zero.
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto1 = documento.Mensagens.OrderBy(d => d.Codigo).FirstOrDefault(
                d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum));
            if (desconto1 == null)
            {
                return;
            }

            segmentoP.CodigoDesconto = desconto1.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto1.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto1.Valor;
        }

        /// <summary>
        /// Negativar always sets code "8" with the document's days; otherwise the first protest
        /// message going to the remittance supplies code and days, and with no such message the
        /// code is the numeric text of NaoProtestar and the days stay unset.
        /// </summary>
        private static void PreencherProtesto(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar)
            {
                segmentoP.CodigoProtesto = "8";
                segmentoP.DiasProtesto = documento.DiasProtesto.To<string>();
            }
            else
            {
                var destinoMensagenm = new List<DestinoMensagenEnum>
                    { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
                // Takes the first match in list order, not the one with the lowest Codigo.
                var protesto = documento.Mensagens.FirstOrDefault(p =>
                                    p.TipoEnum == TipoMensagemEnum.Protesto &&
                                    destinoMensagenm.Contains(p.DestinoEnum));
                if (protesto != null)
                {
                    segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                    segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
                }
                else
                {
                    segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
                }
            }
        }

        /// <summary>
        /// Uses the first Juros message going to the remittance. JurosDia takes Valor when the
        /// instruction code equals the numeric text of ValorPorDia, and Percentual otherwise; with
        /// no such message only the code "3" is written.
        /// </summary>
        private static void PreencherJuros(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(
                d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            if (juros != null)
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
                decimal jurosDoDia = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia
                    .To<int>().ToString()
                        ? juros.Valor
                        : juros.Percentual;
                segmentoP.JurosDia = jurosDoDia;
            }
            else
            {
                segmentoP.CodigoJuros = "3";
            }
        }

        /// <summary>
        /// Builds the payer segment with the payer's name, neighbourhood and city upper-cased
        /// without accents and the document numbers stripped of symbols. SacadorAvalista and its
        /// name and CnpjCpf are read directly, so the document must carry a guarantor object even
        /// when it is empty.
        /// </summary>
        private BancoDoBrasilCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            this.TotalRegistroLote++;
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
        /// Joins type, street, number and complement as "type street, number - complement" and
        /// trims the ends. Example: "Rua", "A", "10" and a null complement give "Rua A, 10 -"; a
        /// null part becomes empty text while its separators remain.
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            string enderecoTotal = ($"{documento.Sacado.TipoDeEndereco?.NoAccents()} "
                                   + $"{documento.Sacado?.Endereco?.NoAccents()}, "
                                   + $"{documento.Sacado.NumeroDoEndereco?.NoAccents()} - "
                                   + $"{documento.Sacado.ComplementoDoEndereco?.NoAccents()}").Trim();
            enderecoTotal = enderecoTotal.TrimStart();
            return enderecoTotal;
        }

        /// <summary>
        /// An empty CNPJ/CPF for the guarantor yields an empty inscription type instead of "0".
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)
                        ? ""
                        : this.ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        /// <summary>
        /// Pre-increment, so the first lot on a fresh instance is 1.
        /// </summary>
        private int ObterLoteDeServico()
        {
            return ++this.LoteDeRegistro;
        }

        /// <summary>
        /// The lot trailer must be added before the file trailer is built, because the file trailer
        /// counts the list including it.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerDoLote = this.ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerDoLote);

            var trailler = this.ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// QuantidadeLote counts only objects whose exact type is the lot header.
        /// QuantidadeRegistro adds 1 for this trailer, which is not yet in the list. Example: file
        /// header, lot header, P, Q and lot trailer are 5 records, giving "6".
        /// </summary>
        private BancoDoBrasilCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            int quantidadeDeLotes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoDoBrasilCob240HeaderLote))
                .Cast<BancoDoBrasilCob240HeaderLote>().Count();

            var trailler = new BancoDoBrasilCob240Trailer
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeDeLotes.To<string>(),
                QuantidadeRegistro = listaDeRegistros.Count + 1 + ""
            };

            return trailler;
        }

        /// <summary>
        /// Increments first so that the lot trailer counts itself, then takes the lot number from
        /// the first lot header in the list. Example: lot header, P, Q and this trailer give "4".
        /// </summary>
        private BancoDoBrasilCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            this.TotalRegistroLote++;

            var header = (BancoDoBrasilCob240HeaderLote)listaDeRegistros
                .FirstOrDefault(x => x.GetType() == typeof(BancoDoBrasilCob240HeaderLote));

            var trailerLote = new BancoDoBrasilCob240TrailerLote
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                LoteDeServico = header?.LoteDeServico,
                QuantidadeRegistroLote = this.TotalRegistroLote + ""
            };

            return trailerLote;
        }

        /// <summary>
        /// Responsável por criar o header do arquivo de remessa.
        /// </summary>
        /// <returns>
        /// Devolve um objeto do tipo <see cref="BancoDoBrasilCob240Header"/>.
        /// </returns>
        private BancoDoBrasilCob240Header ObterRegistroHeaderArquivo()
        {
            // Builds the file header from the same account data as the lot header, stamped with
            // the current local date and the time as HHmmss. The company name here only has its
            // accents removed, unlike the lot header, which also upper-cases it and strips
            // symbols.
            var headerArquivo = new BancoDoBrasilCob240Header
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
        /// Shared by P, Q, R and S; the pre-increment makes the first value 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++this.SequencialRegistroArquivo;
        }

        /// <summary>
        /// Cnpj maps to "2", Cpf to "1", and any other inscription type to "0".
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

        #endregion
    }
}
