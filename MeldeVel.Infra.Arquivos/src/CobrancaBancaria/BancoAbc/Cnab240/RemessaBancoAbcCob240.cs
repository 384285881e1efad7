/*
 * Builds a CNAB 240 bank-collection remittance as an ordered list of record objects, along with
 * the FileHelpers MultiRecordEngine that knows their layouts. CrieListaDeRegistros adds a file
 * header and one batch header. For each collection document it then adds a P and a Q segment,
 * followed by R, Y3 and Y52 segments when their conditions hold, and ends with the batch trailer
 * and the file trailer. Three private counters are shared by all builders: every record builder
 * bumps the file-wide sequence, every detail segment and the batch trailer bump the in-batch
 * sequence, and the batch header takes the next batch number. The trailers derive their totals
 * from these counters and from the list built so far, so records must be created in exactly this
 * order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240
{
    public class RemessaBancoAbcCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// File-wide record counter, starting at 0 and changed only by
        /// ObterSequencialRegistroNoArquivo. Every record builder, including the file trailer,
        /// increments it, so after the trailer it equals the number of records in the list. It is
        /// never reset here, so building a second list on the same instance continues the
        /// numbering.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Source of batch numbers. ObterLoteDeServico pre-increments it, so the single batch built
        /// here is numbered 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// In-batch counter for detail segments. The batch header does not advance it, which is why
        /// the batch trailer adds 1 to its final value.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        /// <summary>
        /// Points the base class's layout at this bank's CNAB 240 layout.
        /// </summary>
        public RemessaBancoAbcCob240()
        {
            LayoutBancario = new BancoAbcCob240Layout();
        }
        /// <summary>
        /// The engine must be given every record class that can appear in the list. The list built
        /// here uses the header, batch header, P, Q, R, Y3, Y52 and both trailer types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var motor = new MultiRecordEngine(
                typeof(BancoAbcCob240Header),
                    typeof(BancoAbcCob240HeaderLote),
                    typeof(BancoAbcCob240SegmentoP),
                    typeof(BancoAbcCob240SegmentoQ),
                    typeof(BancoAbcCob240SegmentoR),
                    typeof(BancoAbcCob240SegmentoS1E2),
                    typeof(BancoAbcCob240SegmentoS3),
                    typeof(BancoAbcCob240SegmentoY1),
                    typeof(BancoAbcCob240SegmentoY3),
                    typeof(BancoAbcCob240SegmentoY52),
                    typeof(BancoAbcCob240SegmentoY53),
                    typeof(BancoAbcCob240TrailerLote),
                    typeof(BancoAbcCob240Trailer)
            );

            return motor;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters because the counters advance as records are built, and the
            // trailers read both the counters and the records already in the list.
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

        /// <summary>
        /// Builds one batch header and then the detail segments of every document. The batch number
        /// chosen for the header is copied into each segment, so all details reference the same
        /// batch.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // P and Q are produced for every document. Their batch number is set after
                // construction because their builders do not receive it.
                var segmentoP = ObterSegmentoP(documento);
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                var segmentoQ = ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                // R, Y3 and Y52 return null when they do not apply, and in that case they have not
                // advanced either counter. Skipping the null leaves no gap in the numbering.
                var segmentoR = ObterSegmentoR(documento, headerLote.LoteDeServico);
                if (segmentoR != null)
                    listaDeRegistros.Add(segmentoR);

                var segmentoY3 = ObterSegmentoY3(documento, headerLote.LoteDeServico);
                if (segmentoY3 != null)
                    listaDeRegistros.Add(segmentoY3);

                var segmentoY52 = ObterSegmentoY52(documento, headerLote.LoteDeServico);
                if (segmentoY52 != null)
                    listaDeRegistros.Add(segmentoY52);
            }
        }

        /// <summary>
        /// Joins address type, street, number and complement with fixed separators. String.Concat
        /// treats null parts as empty, but the separators stay. Example: RUA, FLORES, 10 and no
        /// complement give 'RUA FLORES, 10 - ', which Trim turns into 'RUA FLORES, 10 -', since
        /// only whitespace is removed.
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ", //Adiciona espaco entre campos
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",  //Adiciona virgula entre campos
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ", //Adiciona hifen entre campos
                documento.Sacado.ComplementoDoEndereco?.NoAccents()
            };

            var endereco = String.Concat(enderecoCompleto).Trim();
            endereco = endereco.TrimStart(Array.Empty<char>());

            return endereco;
        }

        /// <summary>
        /// Optional Y record with code 52 carrying up to two invoices, picked by Ordem 1 and 2.
        /// Invoices with any other Ordem are ignored.
        /// </summary>
        private BancoAbcCob240SegmentoY52 ObterSegmentoY52(DocumentoCobranca documento, string loteServico)
        {
            // Without invoices there is no Y52 and no counter change.
            if (!documento.NotasFiscais.Any())
                return null;

            // Portfolio 100 limits the segment to the first invoice.
            var carteira100 = ContaCorrenteCobranca.Carteira.Codigo.Equals(_carteira100);

            // registro16
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();

            var notaFiscal1 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 1);
            var notaFiscal2 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 2);
            
            var segmentoY52 = new BancoAbcCob240SegmentoY52
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "52",
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
            };

            // The first invoice's fields are filled only when it exists and has a number;
            // otherwise the segment is still emitted with them unset. Dates are day, month and
            // four-digit year with no separators.
            if (!string.IsNullOrEmpty(notaFiscal1?.Numero))
            {
                segmentoY52.NotaFiscal1 = notaFiscal1.Numero;
                segmentoY52.DataNotaFiscal1 = notaFiscal1.DataEmissao.ToString("ddMMyyyy");
                segmentoY52.ChaveNotaFiscal1 = notaFiscal1.Chave;
                segmentoY52.ValorNotaFiscal1 = notaFiscal1.ValorNota;
            }

            // Non-short-circuit OR; both sides are plain booleans. Returns without the second
            // invoice when it is missing or has no number, or whenever the portfolio is 100, even
            // if a second invoice exists.
            if (string.IsNullOrEmpty(notaFiscal2?.Numero) | carteira100)
                return segmentoY52;

            segmentoY52.NotaFiscal2 = notaFiscal2.Numero;
            segmentoY52.DataNotaFiscal2 = notaFiscal2.DataEmissao.ToString("ddMMyyyy");
            segmentoY52.ChaveNotaFiscal2 = notaFiscal2.Chave;

            return segmentoY52;
        }

        /// <summary>
        /// Y record with code 03 asking the bank to deliver the boleto by email. It is produced
        /// only when the document requests bank email delivery and the payer has an email address.
        /// </summary>
        private BancoAbcCob240SegmentoY3 ObterSegmentoY3(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.BancoEnviaBoletoPorEmail)
                return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            // registro16
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();
            // Celular is the payer's phone with its symbols removed.
            var segmentoY3 = new BancoAbcCob240SegmentoY3
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "03",
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
                Celular = documento.Sacado.Telefone.RemovaSimbolos(),
                Email = documento.Sacado.EnderecoDeEmail,
            };

            return segmentoY3;
        }

        /// <summary>
        /// Segment R carries discounts 2 and 3 and the fine, since discount 1 travels in segment P.
        /// It is never produced for portfolio 100.
        /// </summary>
        private BancoAbcCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            if (ContaCorrenteCobranca.Carteira.Codigo.Equals(_carteira100))
                return null;
            #region Mensagens

            // registro 15
            var tiposDeMensagens = new List<TipoMensagemEnum>()
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Desconto,
            };
            // Only messages meant for the remittance, alone or together with the boleto, are
            // considered.
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (mensagens.Count() == 0)
                return null;

            // Codigo > 1 excludes discount 1, which is already in P. The ordering does not affect
            // the picks below, because they match exact codes.
            var descontos = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            var multa = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // Skips R when there are no further discounts and a fine exists with value zero. If no
            // fine message exists, multa?.Valor is null and the comparison is false, so R is still
            // produced, for example when the only message is discount 1, leaving its fields empty.
            if (!descontos.Any() && multa?.Valor == 0) // itau solicitou que nao envie mais estes campos
                return null;

            #endregion
            // registro16
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();
            // The counters advance only after every early return above, so a skipped R consumes no
            // sequence numbers.
            var segmentoR = new BancoAbcCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
            };
            var desconto2 = descontos.FirstOrDefault(x => x.Codigo == 2);

            // desconto2 can only have Codigo 2, so this test just checks that it was found.
            if (desconto2?.Codigo > 0)
            {
                segmentoR.CodigoDesconto2 = desconto2?.CodigoInstrucao;
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2?.Data.ToString("ddMMyyyy");
            };

            var desconto3 = descontos.FirstOrDefault(x => x.Codigo == 3);

            // Same rule for discount 3, written to the third set of discount fields.
            if (desconto3?.Codigo > 0)
            {
                segmentoR.CodigoDesconto3 = desconto3?.CodigoInstrucao;
                segmentoR.ValorDesconto3 = desconto3.Valor;
                segmentoR.DataDesconto3 = desconto3?.Data.ToString("ddMMyyyy");
            };

            // A missing, zero or negative fine leaves the fine fields unset.
            if (!(multa?.Valor > 0))
                return segmentoR;

            segmentoR.CodigoMulta = multa.CodigoInstrucao;
            segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");
            // The instruction code selects the amount. When it equals the Percentual enum value,
            // Percentual is formatted with four decimals (N4); otherwise Valor is formatted with
            // two (N2). N formats use the current culture's decimal and group separators, which
            // are then passed to RemoveCharacter, so the count of implied decimals depends on the
            // fine type.
            segmentoR.ValorMulta = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                ? multa.Percentual.ToString("N4").RemoveCharacter(",.", "")
                : multa.Valor.ToString("N2").RemoveCharacter(",.", "");

            return segmentoR;
        }

        /// <summary>
        /// Builds the single batch header. It advances the file counter to 2, takes batch number 1
        /// on the first call and fixes LayoutLote 030, operation R and service 01. The generation
        /// date is today's date without time.
        /// </summary>
        private BancoAbcCob240HeaderLote ObterHeaderLote()
        {
            // registro 3
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();
            var headerLote = new BancoAbcCob240HeaderLote
            {
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = ContaCorrenteCobranca.Banco,
                DataGeracao = DateTime.Now.Date,
                LayoutLote = "030",
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome,
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                CodigoConvenio2 = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos()
            };
            return headerLote;
        }

        /// <summary>
        /// Segment P holds the main title data, plus discount 1, interest and protest taken from
        /// the document's messages.
        /// </summary>
        private BancoAbcCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            // registro 4
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();
            var segmentoP = new BancoAbcCob240SegmentoP
            {
                Banco = ContaCorrenteCobranca.Banco,
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio,
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                ModalidadeCobranca = documento.Carteira,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                UsoDaEmpresa = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                CodigoMoeda = 9.ToString(),
                ServicoClassificacao = ContaCorrenteCobranca.OutrasInformacoes2,
                TipoDocumento = "2",
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastramento = "1",
                ValorAbatimento = documento.ValorAbatimento
            };

            // The nosso numero is sent, without hyphens, unless the bank emits the boleto or
            // generates the number and the action is 01. Example: a bank-generated number with
            // action 01 is omitted, while the same document with action 02 sends it.
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || ContaCorrenteCobranca.AcaoRemessa != "01")
            {
                segmentoP.NossoNumero = documento.NossoNumero.RemoveCharacter("-", "");
            }

            // Write-off/return code and days are sent only for a positive code; otherwise both
            // stay unset.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            #region Mensagem
            // registro 13
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            // Only a discount with Codigo 1 goes here; codes 2 and 3 are written by
            // ObterSegmentoR.
            var desconto1 = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum) && d.Codigo == 1);

            if (desconto1 != null)
            {
                segmentoP.CodigoDesconto1 = desconto1.CodigoInstrucao;
                segmentoP.DataDesconto1 = desconto1.Data.ToString("ddMMyyyy");
                segmentoP.ValorDesconto1 = desconto1.Valor;
            }
            #endregion

            #region Juros
            // registro 14
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            // Interest uses the first matching message. The instruction code decides whether the
            // per-day value (N2) or the percentage (N4) is sent, and the formatted string then
            // goes through RemovaSimbolos.
            if (juros != null)
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
                var jurosDia = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                    ? juros.Valor.ToString("N2").RemovaSimbolos()
                    : juros.Percentual.ToString("N4").RemovaSimbolos();

                segmentoP.JurosDia = jurosDia;
            }
            else
            {
                segmentoP.CodigoJuros = "3"; // isento
            }
            #endregion

            #region Protesto
            var protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
            // Protest code and days come from the first protest message. Without one, the
            // NaoProtestar code is written and days stay unset.
            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
            #endregion

            // The collecting-agency fields are filled only when CendenteDifBoleto is set;
            // otherwise P is complete here.
            if (!documento.CendenteDifBoleto)
                return segmentoP;

            // AgenciaCedente is expected as "agency-digit". Without a hyphen, the digit is left empty.
            segmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
            // Example: '1234-5' yields 1234 and 5. With no hyphen, ElementAtOrDefault returns null
            // instead of throwing.
            segmentoP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);

            return segmentoP;
        }

        /// <summary>
        /// Maps the generic emission/distribution type to the bank's codes. Any value not listed
        /// falls to 2, the same as EmpresaEmiteEnvia.
        /// </summary>
        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    return "1"; //Banco distribui

                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                    return "3"; //Banco envia o boleto ao sacado

                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                    return "2"; //A distribuição dos boletos é da empresa
                default:
                    return "2"; //A distribuição dos boletos é da empresa
            }
        }

        /// <summary>
        /// Segment Q holds payer and sacador avalista data. Payer name, district and city are
        /// uppercased and stripped of accents, while CEP and CNPJ/CPF lose their symbols.
        /// AdicioneRegistros fills in the batch number afterwards.
        /// </summary>
        private BancoAbcCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            // registro 15
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();
            var segmentoQ = new BancoAbcCob240SegmentoQ
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome,
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>()
            };
            return segmentoQ;
        }

        /// <summary>
        /// Leaves the guarantor's inscription type empty when there is no guarantor CNPJ/CPF, so no
        /// type code is sent without a number.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)
                ? ""
                : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        /// <summary>
        /// Pre-increment, so the first batch is 1.
        /// </summary>
        private int ObterLoteDeServico()
        {
            return ++LoteDeRegistro;
        }

        /// <summary>
        /// The batch trailer is built and added first. The file trailer then takes the next
        /// file-counter value, so its total includes both trailers.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerDoLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerDoLote);

            var trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        private BancoAbcCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts batch headers by exact type. This class adds exactly one, so QuantidadeLote
            // is 1.
            var quantidadeLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoAbcCob240HeaderLote)).Cast<BancoAbcCob240HeaderLote>().Count();
            // QuantidadeRegistro is the file counter after its final increment. Example: one
            // document with only P and Q gives header 1, batch header 2, P 3, Q 4, batch trailer 5
            // and file trailer 6, so 6 is written.
            var trailer = new BancoAbcCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeLote.To<string>(),
                QuantidadeRegistro = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailer;
        }

        /// <summary>
        /// Computes the batch totals: the batch record count, the number of P segments and the sum
        /// of their title values. Example: one document with P and Q has in-batch values 1 and 2;
        /// the call here returns 3, plus 1 for the batch header, so 4 covers header, P, Q and this
        /// trailer.
        /// </summary>
        private BancoAbcCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            const decimal mais1 = 1;
            // registro 6
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();
            // Type tests are exact, so only instances of these very classes are found. The trailer
            // is not yet in the list, so it never counts itself.
            var headerLote = (BancoAbcCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoAbcCob240HeaderLote));
            var registroP = listaDeRegistros.Count(x => x.GetType() == typeof(BancoAbcCob240SegmentoP));
            var listaSeg = listaDeRegistros.Where(x => x.GetType() == typeof(BancoAbcCob240SegmentoP))
                .Cast<BancoAbcCob240SegmentoP>();
            var somaRegistroP = listaSeg.Sum(x => x.ValorDoTitulo);

            // int plus decimal yields a decimal, and ToString of a whole decimal gives plain
            // digits such as 4.
            var trailerLote = new BancoAbcCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = (ObterSequencialRegistroDoLote() + mais1).ToString(),
                QuantidadeTituloCobrancaSimples = registroP.ToString(),
                ValorTituloCobrancaSimples = somaRegistroP
            };
            return trailerLote;
        }

        /// <summary>
        /// The file header is the first record, so the file counter becomes 1. Inscription type and
        /// number come from the cedente, both convenio fields come from the same cleaned code, and
        /// the remittance number is reused as the file sequence.
        /// </summary>
        private BancoAbcCob240Header ObterRegistroHeaderArquivo()
        {
            // registro 1
            var sequencialRegistroArquivo = ObterSequencialRegistroNoArquivo();
            // HoraGeracao is hours, minutes and seconds with no separators, taken from a separate
            // clock read from DataGeracao.
            var header = new BancoAbcCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio2 = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "BCO ABC BRASIL",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return header;
        }

        /// <summary>
        /// Every record builder calls this even when it discards the result, because the increment
        /// itself keeps the file-wide count that the trailer reports.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Numbers detail segments within the batch; the first document's P gets 1.
        /// </summary>
        private int ObterSequencialRegistroDoLote()
        {
            return ++TotalRegistroLote;
        }

        /// <summary>
        /// The same mapping serves the cedente in both headers, the payer in Q and the guarantor.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                case EnumTipoDeInscricaoGenerico.Outros: return "9";
                default: return "0"; //não informaro
            }
        }

        /// <summary>
        /// Compared with Carteira.Codigo through Equals; a match suppresses segment R and the
        /// second invoice in Y52.
        /// </summary>
        private static string _carteira100 = "100";
    }
}
