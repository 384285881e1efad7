    /*
     * Builds the record list for a CNAB 240 collection remittance file for Banco Votorantim, which
     * the base class writes through a FileHelpers multi-record engine. CrieListaDeRegistros drives
     * the order: a file header, then a single lot holding a lot header and, for each collection
     * document, a P and a Q segment plus an optional R segment, then a lot trailer and a file
     * trailer. Three private counters on the instance supply the lot number, the per-record
     * sequence and the lot record count. They start at zero, are only incremented, and each
     * builder bumps them as it runs, so the builders must be called in exactly this order.
     */
    using FileHelpers;
    using global::MeldeVel.Infra.Arquivos.Arquivos;
    using global::MeldeVel.Infra.Arquivos.Bancos;
    using global::MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros;
    using global::MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
    using global::MeldeVel.Infra.Tipos.Extensoes;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240
    {
        public class RemessaBancoVotorantimCob240 : BaseGerarArquivoRemessaCobranca
        {
            /// <summary>
            /// Sequence handed to the P, Q and R segments in the order they are built, starting at
            /// 1. The headers and trailers do not take a number from it.
            /// </summary>
            private int SequencialRegistroArquivo { get; set; }
            /// <summary>
            /// Source of the lot number. It is incremented once per lot header, so the single lot
            /// built here is lot 1.
            /// </summary>
            private int LoteDeRegistro { get; set; }
            /// <summary>
            /// Count of records inside the lot: the lot header, each P and Q, each R actually
            /// created, and the lot trailer itself. For two documents without R segments this ends
            /// at 1 + 2 + 2 + 1 = 6.
            /// </summary>
            private int TotalRegistroLote { get; set; }
            /// <summary>
            /// Movement code for a new title entry. It gates R segments and the zeroed nosso
            /// numero, and also fills the lot header's service type.
            /// </summary>
            private const string AcaoRemessaEntradaTitulo = "01";

            public RemessaBancoVotorantimCob240()
            {
                // Assigns the layout description the base class uses for this bank and format.
                LayoutBancario = new BancoVotorantimCob240Layout();
            }

            /// <summary>
            /// Registers every record class of the layout, so each object in the list is formatted
            /// by its own class. The list built here contains only the file header, lot header, P,
            /// Q, R, lot trailer and file trailer types.
            /// </summary>
            protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
                                                            typeof(BancoVotorantimCob240HeaderRemessa),
                                                            typeof(BancoVotorantimCob240HeaderRetorno),
                                                            typeof(BancoVotorantimCob240HeaderLote),
                                                            typeof(BancoVotorantimCob240SegmentoP),
                                                            typeof(BancoVotorantimCob240SegmentoQ),
                                                            typeof(BancoVotorantimCob240SegmentoR),
                                                            typeof(BancoVotorantimCob240SegmentoS1E3),
                                                            typeof(BancoVotorantimCob240SegmentoS2),
                                                            typeof(BancoVotorantimCob240TrailerLote),
                                                            typeof(BancoVotorantimCob240Trailer));

            /// <summary>
            /// The order of the three calls matters: the trailers count records already in the list
            /// and read the counters left by the header and segment builders.
            /// </summary>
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
                BancoVotorantimCob240HeaderRemessa headerFile = ObterRegistroHeaderArquivo();
                listaDeRegistros.Add(headerFile);
            }

            /// <summary>
            /// The lot header is built first so its LoteDeServico can be copied into every segment
            /// of the lot. Each document then yields P and Q in that order, and R is considered
            /// only when the account's action is a title entry.
            /// </summary>
            private void AdicioneRegistros(List<object> listaDeRegistros)
            {
                BancoVotorantimCob240HeaderLote headerLote = ObterHeaderLote();
                listaDeRegistros.Add(headerLote);

                foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
                {
                    BancoVotorantimCob240SegmentoP segmentoP = ObterSegmentoP(documento);
                    segmentoP.LoteDeServico = headerLote.LoteDeServico;
                    listaDeRegistros.Add(segmentoP);

                    BancoVotorantimCob240SegmentoQ segmentoQ = ObterSegmentoQ(documento);
                    segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                    listaDeRegistros.Add(segmentoQ);

                    if (this.ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                        continue;

                    // A null return means the document has no fine or dated discount to send, and
                    // nothing is added.
                    var segmentoR = this.ObterSegmentoR(documento, headerLote.LoteDeServico);
                    if (segmentoR != null)
                        listaDeRegistros.Add(segmentoR);
                }
            }

            /// <summary>
            /// Builds the optional R segment for the second and third discounts and the fine, using
            /// only messages whose destination is BoletoERemessa or Remessa. The lot counter is
            /// bumped only after both early returns, so a skipped R is not counted in the lot
            /// trailer.
            /// </summary>
            private BancoVotorantimCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
            {
                var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto };
                var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
                var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
                // No eligible fine or discount message at all: no R segment.
                if (mensagens.Count == (decimal)0)
                    return null;

                // Discount code 1 goes in the P segment, so only discounts coded above 1 are
                // considered here, ordered by code.
                var descontosComDatas = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && (decimal)x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
                var multa = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

                // Returns null when there is no discount coded above 1 and the fine message
                // carries a zero value.
                if (!descontosComDatas.Any() && multa?.Valor == (decimal)0)
                    return null;

                // Counts the R segment in the lot, and takes the next sequence number below.
                TotalRegistroLote++;
                var segmentoR = new BancoVotorantimCob240SegmentoR
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    LoteDeServico = loteServico,
                    SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                    CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa
                };

                // Discount 2 fills the second discount slot with its instruction code, value and
                // date formatted as ddMMyyyy, for example 05032024.
                var desconto2 = descontosComDatas.FirstOrDefault(x => x.Codigo == 2);
                if (desconto2?.Codigo > (decimal)0)
                {
                    segmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                    segmentoR.ValorDesconto2 = desconto2.Valor;
                    segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
                }

                // Discount 3 fills the third slot the same way. Any other code above 1 is ignored.
                var desconto3 = descontosComDatas.FirstOrDefault(x => x.Codigo == 3);
                if (desconto3?.Codigo > (decimal)0)
                {
                    segmentoR.CodigoDesconto3 = desconto3.CodigoInstrucao;
                    segmentoR.ValorDesconto3 = desconto3.Valor;
                    segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
                }

                // Without a fine whose value is positive, the segment goes out with only the
                // discounts.
                if (!(multa?.Valor > (decimal)0))
                    return segmentoR;

                segmentoR.CodigoMulta = multa.CodigoInstrucao;
                segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");
                // The fine value is the percentage when the instruction code equals the Percentual
                // member's integer as text, and the amount otherwise. N2 formatting with both
                // separators stripped gives an implied two-decimal number in either culture, for
                // example 1234.5 becomes "1,234.50" or "1.234,50" and then "123450".
                segmentoR.ValorMulta = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                    ? multa.Percentual.ToString("N2").RemoveCharacter(",.", "")
                    : multa.Valor.ToString("N2").RemoveCharacter(",.", "");

                return segmentoR;
            }

            /// <summary>
            /// Fills the lot header from the account and the assignor. Agency and account numbers
            /// keep only the text before the first hyphen, so "1234-5" gives "1234". Taking the lot
            /// number here increments LoteDeRegistro, and the header counts as the first record of
            /// the lot.
            /// </summary>
            private BancoVotorantimCob240HeaderLote ObterHeaderLote()
            {
                var header_lote = new BancoVotorantimCob240HeaderLote()
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                    AgenciaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                    CodigoConvenio = this.ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos(),
                    LayoutLote = "040",
                    TipoOperacao = "R",
                    TipoServico = AcaoRemessaEntradaTitulo,
                    LoteDeServico = ObterLoteDeServico().ToString(),
                    NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome,
                    TipoInscricao = ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                    NumeroInscricao = this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                    NumeroRemessa = this.ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                    NumeroContaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                    ContaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols()
                };

                TotalRegistroLote++;
                return header_lote;
            }

            /// <summary>
            /// Builds the P segment with the title data. The lot counter is incremented before the
            /// sequence number is taken. Nosso numero, write-off, discount 1, interest and protest
            /// are filled afterwards by helpers that overwrite or add fields on the same object.
            /// </summary>
            private BancoVotorantimCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
            {
                TotalRegistroLote++;
                var segmentoP = new BancoVotorantimCob240SegmentoP()
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                    AgenciaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                    CodigoCarteira = ObterCodigoCarteira(),
                    DataVencimento = documento.DataVencimento.To<DateTime>(),
                    Aceito = documento.Aceito,
                    CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                    NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                    UsoDaEmpresa = documento.NumeroControle,
                    DataEmissao = documento.DataDocumento,
                    ValorDoTitulo = documento.ValorDocumento,
                    CodigoMoeda = 9.ToString(),
                    SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                    EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                    DistribuicaoBoleto = this.ObterTipoDeDistribuicaoBoleto(documento),
                    EspecieTitulo = documento.TipoDocumento,
                    FormaDeCadastramento = "1",
                    TipoDocumento = "1",
                    ValorAbatimento = documento.ValorAbatimento,
                    NumeroContaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                    ContaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),

                    AgenciaCobranca = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                    VerificadorAgencia = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols()
                };

                this.PreencherNossoNumero(documento, segmentoP);

                // Write-off and return data is sent only for a positive code. The day count is
                // padded to three digits, so 5 becomes "005".
                if (documento.CodigoBaixaDevolucao > 0)
                {
                    segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                    segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString("000");
                }

                PreencherDesconto1(documento, segmentoP);

                PreencherJuros(documento, segmentoP);

                PreencherProtesto(documento, segmentoP);

                // When the flag is set, the collecting agency becomes the document's
                // AgenciaCedente before its first hyphen, or null if that is null.
                if (!documento.CendenteDifBoleto)
                    return segmentoP;

                segmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];

                return segmentoP;
            }

            /// <summary>
            /// Maps how the title is distributed to the segment code: bank delivery "1", email
            /// delivery "3", and company delivery or any unlisted value "2".
            /// </summary>
            private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
            {
                switch (documento.TipoEmissaoDistribuicaoTituloEnum)
                {
                    case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                    case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                        {
                            return "1";
                        }
                    case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                    case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                        {
                            return "3";
                        }
                    case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                        {
                            return "2";
                        }
                    default:
                        {
                            return "2";
                        }
                }
            }

            /// <summary>
            /// Sends "0" when the bank emits the slip or generates the number and the action is a
            /// title entry. Otherwise it sends the document's own number with symbols removed.
            /// </summary>
            private void PreencherNossoNumero(DocumentoCobranca documento, BancoVotorantimCob240SegmentoP segmentoP)
            {
                if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && this.ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo)
                {
                    segmentoP.NossoNumero = 0.ToString();
                }
                else
                {
                    segmentoP.NossoNumero = documento.NossoNumero.RemovaSimbolos();
                }
            }

            /// <summary>
            /// Only the first discount message coded 1, with a destination of BoletoERemessa or
            /// Remessa, fills discount 1. Without one, the discount fields are left untouched.
            /// </summary>
            private static void PreencherDesconto1(DocumentoCobranca documento, BancoVotorantimCob240SegmentoP segmentoP)
            {
                var destinoMensagem = new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.BoletoERemessa,
                    DestinoMensagenEnum.Remessa
                };
                var desconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(d.DestinoEnum) && d.Codigo == 1);
                if (desconto == null)
                    return;

                segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
                segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
                segmentoP.ValorDesconto1 = desconto.Valor;
            }

            /// <summary>
            /// A protest message with either remessa destination selects protest in calendar days,
            /// using that message's DiasAplicar as the day count. Otherwise the segment carries the
            /// no-protest code with no day count.
            /// </summary>
            private static void PreencherProtesto(DocumentoCobranca documento, BancoVotorantimCob240SegmentoP segmentoP)
            {
                var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
                var protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
                if (protesto != null)
                {
                    segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.ProtestarDiasCorridos.To<int>().ToString();
                    segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
                }
                else
                {
                    segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
                }
            }

            /// <summary>
            /// With an interest message, the code and date come from it. The rate is the fixed
            /// value when the instruction equals ValorPorDia's integer as text, and the percentage
            /// otherwise. Without one, the code is "3" and no date or rate is set.
            /// </summary>
            private static void PreencherJuros(DocumentoCobranca documento, BancoVotorantimCob240SegmentoP segmentoP)
            {
                var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
                var mensagemJuros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
                if (mensagemJuros != null)
                {
                    segmentoP.CodigoJurosMora = mensagemJuros.CodigoInstrucao;
                    segmentoP.DataJurosMora = mensagemJuros.Data.ToString("ddMMyyyy");

                    var juros = mensagemJuros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? mensagemJuros.Valor : mensagemJuros.Percentual;
                    segmentoP.JurosDiaMora = juros;
                }
                else
                {
                    segmentoP.CodigoJurosMora = "3";
                }
            }

            /// <summary>
            /// Maps the account's collection modality to the wallet code: Normal "1", Descontado
            /// "4", Garantia "3", and any other value "1".
            /// </summary>
            private string ObterCodigoCarteira()
            {
                switch (this.ContaCorrenteCobranca.ModalidadeDeCobranca)
                {
                    case ModalidadeDeBoletoEnum.Normal:
                        {
                            return "1";
                        }
                    case ModalidadeDeBoletoEnum.Descontado:
                        {
                            return "4";
                        }
                    case ModalidadeDeBoletoEnum.Garantia:
                        {
                            return "3";
                        }
                    default:
                        {
                            return "1";
                        }
                }
            }

            /// <summary>
            /// Builds the Q segment with payer and guarantor data, counted in the lot and numbered
            /// right after its P. Payer name, district and city are upper-cased with accents
            /// removed, and the CPF/CNPJ and postal code lose their symbols.
            /// </summary>
            private BancoVotorantimCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
            {
                TotalRegistroLote++;
                var segmentoQ = new BancoVotorantimCob240SegmentoQ
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                    InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                    NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                    EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                    BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                    CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                    CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                    UFSacado = documento.Sacado.Uf.ToUpper(),
                    CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                    TipoInscricaoSacador = this.ObterTipoDeInscricaoSacador(documento),
                    InscricaoSacador = documento.SacadorAvalista.CnpjCpf.RemovaSimbolos(),
                    NomeDoSacador = documento.SacadorAvalista.Nome,
                    SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
                };

                return segmentoQ;
            }

            /// <summary>
            /// Joins address type, street, number and complement as "type street, number -
            /// complement", with null parts treated as empty by string.Concat. For example "RUA",
            /// "Flores", "10", "AP 2" gives "RUA Flores, 10 - AP 2". Only surrounding whitespace is
            /// trimmed.
            /// </summary>
            private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
            {
                string enderecoCompleto =
                    string.Concat($"{documento.Sacado.TipoDeEndereco?.NoAccents()}", " ",
                        documento.Sacado?.Endereco?.NoAccents(), ", ",
                        documento.Sacado.NumeroDoEndereco?.NoAccents(), " - ",
                        documento.Sacado.ComplementoDoEndereco?.NoAccents()).Trim();

                enderecoCompleto = enderecoCompleto.TrimStart();

                return enderecoCompleto;
            }

            /// <summary>
            /// An empty string marks "no guarantor" when the guarantor has no CPF/CNPJ; otherwise
            /// the usual 1 or 2 code is returned.
            /// </summary>
            private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
            {
                return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ? "" : this.ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
            }

            private int ObterLoteDeServico()
            {
                return ++LoteDeRegistro;
            }

            /// <summary>
            /// The lot trailer must be added before the file trailer is built, because the file
            /// trailer's record count is taken from the list length.
            /// </summary>
            private void AdicioneTrailler(List<object> listaDeRegistros)
            {
                BancoVotorantimCob240TrailerLote trailerLote = ObterTrailerDoLote(listaDeRegistros);
                listaDeRegistros.Add(trailerLote);

                BancoVotorantimCob240Trailer trailerArquivo = ObterTrailer(listaDeRegistros);
                listaDeRegistros.Add(trailerArquivo);
            }

            /// <summary>
            /// QuantidadeLote counts lot headers in the list, which is 1 here. The record count
            /// adds 1 for the file trailer itself. Two documents without R give 7 listed records
            /// (file header, lot header, 2 P, 2 Q, lot trailer), so 8 is reported.
            /// </summary>
            private BancoVotorantimCob240Trailer ObterTrailer(List<object> listaDeRegistros)
            {
                var qtdeHeaderLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoVotorantimCob240HeaderLote)).Cast<BancoVotorantimCob240HeaderLote>().Count();
                var qtdeRegistros = listaDeRegistros.Count + 1;

                var trailer = new BancoVotorantimCob240Trailer()
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    QuantidadeLote = qtdeHeaderLote.To<string>(),
                    QuantidadeRegistro = qtdeRegistros.To<string>(),
                };
                return trailer;
            }

            /// <summary>
            /// The increment counts the trailer itself, so the lot record total includes the lot's
            /// header and trailer. The lot number is copied from the first lot header found in the
            /// list, and the number of titles equals the number of P segments.
            /// </summary>
            private BancoVotorantimCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
            {
                TotalRegistroLote++;

                BancoVotorantimCob240HeaderLote header = (BancoVotorantimCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoVotorantimCob240HeaderLote));

                var qtdeSegmentoP = listaDeRegistros.Count(x => x.GetType() == typeof(BancoVotorantimCob240SegmentoP));

                var segmentoPLista = listaDeRegistros.Where(x => x.GetType() == typeof(BancoVotorantimCob240SegmentoP)).Cast<BancoVotorantimCob240SegmentoP>();
                decimal valorTotal = segmentoPLista.Sum(x => x.ValorDoTitulo);

                BancoVotorantimCob240TrailerLote trailerLote = new BancoVotorantimCob240TrailerLote()
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    LoteDeServico = header?.LoteDeServico,
                    QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                    QuantidadeTituloCobrancaSimples = qtdeSegmentoP.ToString()
                };

                return trailerLote;
            }

            /// <summary>
            /// Fills the file header. The remittance or return code is the Remessa member of the
            /// file-type enum as an integer. The date is today's, and the time is the current clock
            /// as HHmmss. The file sequence is the account's remittance number, and the layout
            /// version is fixed at "080".
            /// </summary>
            private BancoVotorantimCob240HeaderRemessa ObterRegistroHeaderArquivo()
            {
                var headerArquivoRemessa = new BancoVotorantimCob240HeaderRemessa()
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                    AgenciaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                    TipoInscricao = ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                    NumeroInscricao = this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                    CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                    DataGeracao = DateTime.Today,
                    HoraGeracao = DateTime.Now.ToString("HHmmss"),
                    NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                    NomeDoBanco = "BANCO VOTORANTIM S/A",
                    SequencialArquivo = this.ContaCorrenteCobranca.NumeroRemessa.ToString(),
                    LayoutArquivo = "080",
                    CodigoConvenio = this.ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos(),
                    NumeroContaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                    ContaDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                };

                return headerArquivoRemessa;
            }

            /// <summary>
            /// Pre-increment makes the first segment number 1. P, Q and R all draw from this one
            /// counter, so they are numbered consecutively across the lot.
            /// </summary>
            private int ObterSequencialRegistroNoArquivo()
            {
                return ++SequencialRegistroArquivo;
            }

            /// <summary>
            /// CNPJ maps to "2", CPF to "1", and any other inscription type to "0". It is used for
            /// the assignor in both headers, for the payer, and for the guarantor.
            /// </summary>
            private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
            {

                switch (cendenteTipoDeInscricao)
                {
                    case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                    case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                }

                return "0";
            }

        }
    }
