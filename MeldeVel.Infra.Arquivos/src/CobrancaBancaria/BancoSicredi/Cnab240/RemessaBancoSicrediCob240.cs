/*
 * Builds the ordered list of fixed-layout records for a bank 748 collection remittance file, and
 * gives FileHelpers a MultiRecordEngine that knows every record type the list may hold.
 * CrieListaDeRegistros emits one file header and one lot header. Then, for each document of
 * ContaCorrenteCobranca, it emits a P and a Q segment plus optional R and Y04 segments. It ends
 * with a lot trailer and a file trailer. The builders share three instance counters (lot number,
 * segment sequence and running lot record count), so the order in which the builders are called
 * fixes every number written.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240
{
    /// <summary>
    /// The counters below live on the instance, start at zero and only increase, so a second call
    /// to CrieListaDeRegistros on the same instance continues from the values the first call left.
    /// </summary>
    public class RemessaBancoSicrediCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Action code compared with ContaCorrenteCobranca.AcaoRemessa to detect an inclusion, and
        /// also written as the lot header's TipoServico.
        /// </summary>
        const string TipoRemessaInclusao = "01";
        const string CodigoInstrucaoCancelamentoProtesto = "9";
        /// <summary>
        /// Sequence given to each detail segment (P, Q, R, Y04) through
        /// ObterSequencialRegistroNoArquivo; headers and trailers never consume it, so the first P
        /// segment gets 1.
        /// </summary>
        int SequencialRegistroArquivo { get; set; } = 0;
        /// <summary>
        /// Lot number source; ObterHeaderLote pre-increments it, so the single lot built here is
        /// lot 1.
        /// </summary>
        int SequencialRegistrLote { get; set; } = 0;
        /// <summary>
        /// Counts the lot's records: the lot header, every P and Q, each R and Y04 actually
        /// emitted, and the lot trailer itself. Example: two documents with only P and Q give 1 + 4
        /// + 1 = 6.
        /// </summary>
        int TotalRegistroLote { get; set; } = 0;
        public RemessaBancoSicrediCob240()
        {
            // Assigns the layout object to the inherited LayoutBancario property.
            LayoutBancario = new BancoSicrediCob240Layout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The array only registers the record types the engine may meet; the written order
            // comes from the list built by CrieListaDeRegistros, so a new segment type has to be
            // registered here as well as added to that list.
            return new MultiRecordEngine(new Type[]
            {
                typeof(BancoSicrediCob240Header),
                typeof(BancoSicrediCob240HeaderLote),
                typeof(BancoSicrediCob240SegmentoP),
                typeof(BancoSicrediCob240SegmentoQ),
                typeof(BancoSicrediCob240SegmentoY04),
                typeof(BancoSicrediCob240TrailerLote),
                typeof(BancoSicrediCob240Trailer),
                typeof(BancoSicrediCob240SegmentoR),
            });
        }
        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();
            // Order is fixed: both trailers count what is already in the list, so they have to be
            // appended last.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The lot trailer is added before the file trailer is built, so the file count
            // includes it.
            BancoSicrediCob240TrailerLote trailerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerLote);
            object trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }
        private object ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts lot headers in the list; AdicioneRegistros adds exactly one per call, so this
            // is 1.
            var howManyLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoSicrediCob240HeaderLote)).Cast<BancoSicrediCob240HeaderLote>().Count();
            // The file count is the list size plus 1 for this trailer, which is not in the list
            // yet. Example: file header, lot header, two documents with P and Q, and the lot
            // trailer make 7 entries, so 8 is written.
            var trailer = new BancoSicrediCob240Trailer
            {
                Banco = "748",
                LoteServico = "9",
                QuantidadeRegistroLote = howManyLote.To<string>(),
                QuantidadeRegistroArquivo = (listaDeRegistros.Count() + 1).ToString(),
            };
            return trailer;
        }
        private BancoSicrediCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Counts the lot trailer itself before the total is written.
            TotalRegistroLote += 1;
            // Copies the lot header's LoteServico; the fallback new header only applies when no
            // lot header was added, and then the default LoteServico is used.
            var headerLote = listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoSicrediCob240HeaderLote)) as BancoSicrediCob240HeaderLote ?? new BancoSicrediCob240HeaderLote();
            var trailerDoLote = new BancoSicrediCob240TrailerLote
            {
                Banco = "748",
                LoteServico = headerLote.LoteServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
            };
            return trailerDoLote;
        }
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);
            // Segments for a document are built in the order P, Q, R, Y04, and each builder draws
            // the next sequence number, so reordering renumbers them. Example: a first document
            // with all four gets 1 to 4 and the next P gets 5; without R and Y04 the next P gets
            // 3.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento, headerLote.LoteServico);
                segmentoP.LoteServico = headerLote.LoteServico;
                listaDeRegistros.Add(segmentoP);

                var segQ = ObterSegmentoQ(documento, headerLote.LoteServico);
                segQ.LoteServico = headerLote.LoteServico;
                listaDeRegistros.Add(segQ);

                var segR = ObterSegmentoR(documento, headerLote.LoteServico);
                // R and Y04 are optional: their builders return null without touching either
                // counter when the document needs none, so skipped segments leave no gap.
                if (segR != null)
                    listaDeRegistros.Add(segR);

                var segY04 = ObterSegmentoY04(documento, headerLote.LoteServico);
                if (segY04 != null)
                    listaDeRegistros.Add(segY04);
            }
        }
        private BancoSicrediCob240SegmentoY04 ObterSegmentoY04(DocumentoCobranca documento, int loteServico)
        {
            // Emitted only for inclusion remittances ("01") of documents flagged GerarQrCodePix;
            // the segment carries the document's ChavePix.
            if (ContaCorrenteCobranca.AcaoRemessa != TipoRemessaInclusao ||
                !documento.GerarQrCodePix)
                return null;
            TotalRegistroLote++;
            var segmento = new BancoSicrediCob240SegmentoY04
            {
                Banco = "748",
                LoteServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                ChavePixOuUrlPix = documento.ChavePix
            };
            return segmento;
        }
        private BancoSicrediCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, int loteServico)
        {
            // Only fine and discount messages aimed at the remittance, alone or together with the
            // boleto, are considered.
            var tiposDeMensagens = new List<TipoMensagemEnum>()
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Desconto
            };
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagens.Count() == 0m)
                return null;
            // Discounts with Codigo 2 and above belong to this segment; the first discount goes to
            // segment P through PreencherDesconto1.
            var mensagensDesconto = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1m).OrderBy(x => x.Codigo).ToList();
            var multa = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            // Returns null when there are no extra discounts and a fine message exists with value
            // 0. With no fine message at all, multa?.Valor is null and the comparison is false, so
            // a document whose only message is a discount with Codigo 1 or less still gets an R
            // segment holding just its base fields.
            if (!mensagensDesconto.Any() && multa?.Valor == 0)
                return null;
            // Counted and numbered only after both null exits.
            TotalRegistroLote++;
            var segmentoR = new BancoSicrediCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };
            // Discount 2 is filled only when a message with Codigo exactly 2 exists; that Codigo,
            // turned into a decimal, is 2, so the positive check passes. A discount with Codigo 4
            // or higher stays in mensagensDesconto but is not written to this segment.
            var desconto2 = mensagensDesconto.FirstOrDefault(x => x.Codigo == 2);
            int? codigoDesconto2 = desconto2?.Codigo;
            decimal? valor = codigoDesconto2 != null ? codigoDesconto2 : null;
            if (valor > 0)
            {
                segmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }
            var desconto3 = mensagensDesconto.FirstOrDefault(x => x.Codigo == 3);
            int? codigoDesconto3 = desconto3?.Codigo;
            valor = codigoDesconto3 != null ? codigoDesconto3 : null;
            if (valor > 0)
            {
                segmentoR.CodigoDesconto3 = desconto3.CodigoInstrucao;
                segmentoR.ValorDesconto3 = desconto3.Valor;
                segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
            }
            // Fine fields are written only when a fine message exists with Valor above 0;
            // otherwise the segment carries only the discounts.
            if (!(multa?.Valor > 0))
                return segmentoR;

            segmentoR.CodigoMulta = multa.CodigoInstrucao;
            segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");
            // A percentage fine (CodigoInstrucao equal to the numeric value of
            // TipoMultaEnum.Percentual) writes Percentual, and any other code writes Valor. Either
            // value is formatted with N2 (two decimals plus any group separator) and handed to
            // RemoveCharacter with comma and dot; under a culture using those separators, 1234.5
            // becomes 1,234.50 before that call.
            segmentoR.ValorMulta = multa.CodigoInstrucao != TipoMultaEnum.Percentual.To<int>().ToString() ? multa.Valor.ToString("N2").RemoveCharacter(",.", "") : multa.Percentual.ToString("N2").RemoveCharacter(",.", "");
            return segmentoR;
        }
        private BancoSicrediCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, int loteServico)
        {
            // Each document always adds one Q segment to the lot count.
            TotalRegistroLote += 1;
            // Payer text is upper-cased with accents and symbols stripped; Sacado and its Nome,
            // Bairro, Cidade, Uf, Cep and CnpjCpf are dereferenced without null checks, so they
            // have to be set. NossoNumero follows the same rule as in segment P.
            var segmentoQ = new BancoSicrediCob240SegmentoQ
            {
                LoteServico = loteServico,
                NossoNumero = ObterNossoNumero(documento),
                Banco = "748",
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                NumeroInscricaoPagador = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                EnderecoPagador = ObterEnderecoCompletoDoSacado(documento),
                BairroPagador = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos().NoSimbols(),
                CepPagador = documento.Sacado.Cep.RemovaSimbolos(),
                CidadePagador = documento.Sacado.Cidade.ToUpper().RemoverAcentos().NoSimbols(),
                Uf = documento.Sacado.Uf.ToUpper(),
                CodigoMovimento = ContaCorrenteCobranca.AcaoRemessa,
                NomePagador = documento.Sacado.Nome.ToUpper().RemoverAcentos().NoSimbols(),
                SequencialLote = ObterSequencialRegistroNoArquivo().To<string>()
            };
            // Runs after the payer fields are set and leaves the guarantor fields unset when the
            // guarantor has no name.
            PreencherSacadorAvalistaSeNecesssario(segmentoQ, documento);
            return segmentoQ;
        }
        private void PreencherSacadorAvalistaSeNecesssario(BancoSicrediCob240SegmentoQ segmentoQ, DocumentoCobranca documento)
        {
            // SacadorAvalista itself has to be non-null; only a null or empty Nome skips the
            // guarantor data.
            if (string.IsNullOrEmpty(documento.SacadorAvalista.Nome))
            {
                return;
            }
            segmentoQ.TipoInscricaoSacado = ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
            segmentoQ.NumeroInscricaoSacado = ObterNumeroInscricaoSacadoAvalista(documento);
            segmentoQ.NomeSacado = (documento.SacadorAvalista.Nome)?.RemoverAcentos().EmMaisculo();
        }
        private string ObterNumeroInscricaoSacadoAvalista(DocumentoCobranca documento)
        {
            // Example: an 11-digit value is padded to 15 characters with four leading zeros; an
            // empty result yields null instead of a zero-filled field.
            var valorOriginal = (documento.SacadorAvalista.CnpjCpf)?.RemovaSimbolos();
            if (string.IsNullOrEmpty(valorOriginal))
                return null;
            return valorOriginal.PadLeft(15, '0');
        }
        private string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty, but the separators are always inserted.
            // Example: type RUA, street FLORES, number 10 and no complement give "RUA FLORES, 10 -
            // ".
            string enderecoCompleto = string.Concat(new[] {
                (documento?.Sacado.TipoDeEndereco?.RemoverAcentos().NoSimbols())?.ToUpper(),
                " ",
                documento.Sacado?.Endereco?.RemoverAcentos()?.ToUpper() ,
                ", ",
                documento.Sacado?.NumeroDoEndereco?.RemoverAcentos()?.ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.RemoverAcentos()?.ToUpper(),
            });

            // Trim removes the leading space left when the address type is missing and any
            // trailing spaces; dangling separators stay, so the example above becomes "RUA FLORES,
            // 10 -".
            enderecoCompleto = enderecoCompleto.Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // The Nosso Número is sent empty for an inclusion ("01") when the bank emits the
            // boleto or generates the number; for any other action, or when neither flag is set,
            // the document's own number is passed through NoSimbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == TipoRemessaInclusao ? string.Empty : documento.NossoNumero.NoSimbols();
        }
        private BancoSicrediCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, int loteServico)
        {
            // Each document always adds one P segment to the lot count.
            TotalRegistroLote += 1;
            // Agency and account keep only the text before the first hyphen (1234-5 becomes 1234),
            // and their check digits come from separate properties. Moeda is written as 09, and
            // EmissaoBoleto is 1 when the bank emits the boleto, otherwise 2.
            var segmentoP = new BancoSicrediCob240SegmentoP
            {
                LoteServico = loteServico,
                Banco = "748",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                DigitoAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoCarteira = ObterCarteira(),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                FormaDeCadastroTitulo = "1",
                TipoDocumento = "1",
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),
                Aceite = documento.Aceito,
                CodigoMovimento = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemovaSimbolos(),
                NumeroControle = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorTitulo = documento.ValorDocumento,
                SequencialLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EpecieDocumento = documento.TipoDocumento,
                Moeda = 9.ToString("00"),
                ValorAbatimento = documento.ValorAbatimento,
                NossoNumero = ObterNossoNumero(documento),
            };
            // The helpers run in this order, and later ones overwrite CodigoProtesto: a protest
            // message, or the no-protest default, is set first. Negativar then replaces it with 8
            // and its days, and CancelarProtestoNegativar replaces it with that enum's numeric
            // value.
            PreencherDesconto1(documento, segmentoP);
            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);
            PreencherBaixaDevolucao(documento, segmentoP);
            PreencherNegativacao(documento, segmentoP);
            PreencherCancelamentoProtestoNegativacao(documento, segmentoP);
            return segmentoP;
        }
        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            // Bank-sent distributions map to 1 and e-mail distributions to 3; EmpresaEmiteEnvia
            // and any unlisted value map to 2.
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
        private void PreencherCancelamentoProtestoNegativacao(DocumentoCobranca documento, BancoSicrediCob240SegmentoP segmentoP)
        {
            if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.CancelarProtestoNegativar)
                return;
            // Only the code changes; DiasProtesto keeps whatever the earlier helpers set.
            segmentoP.CodigoProtesto = documento.ProtestoNegativacao.To<int>().ToString();
        }
        private void PreencherNegativacao(DocumentoCobranca documento, BancoSicrediCob240SegmentoP segmentoP)
        {
            if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar)
                return;
            segmentoP.CodigoProtesto = "8";
            // Days are written with at least two digits, so 5 becomes 05.
            segmentoP.DiasProtesto = documento.DiasProtesto.ToString("00");
        }
        private void PreencherBaixaDevolucao(DocumentoCobranca documento, BancoSicrediCob240SegmentoP segmentoP)
        {
            // Zero or negative codes leave the return fields empty; otherwise code 1 is sent with
            // the days unpadded, so 5 stays 5.
            if (documento.CodigoBaixaDevolucao <= 0)
                return;
            segmentoP.CodigoDevolucao = "1";
            segmentoP.DiasDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }
        private void PreencherProtesto(DocumentoCobranca documento, BancoSicrediCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Only the first protest message addressed to the remittance is used; without one, the
            // numeric value of NaoProtestar is written and DiasProtesto stays unset.
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
            if (mensagemProtesto != null)
            {
                segmentoP.CodigoProtesto = mensagemProtesto.CodigoInstrucao;
                segmentoP.DiasProtesto = mensagemProtesto.DiasAplicar.To<string>();
            }
            else segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
        }
        private void PreencherJuros(DocumentoCobranca documento, BancoSicrediCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            var mensagemJuros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            // With no interest message, code 3 is written and the date and value stay unset.
            if (mensagemJuros == null)
                segmentoP.CodigoJuros = "3";
            else
            {
                segmentoP.CodigoJuros = mensagemJuros.CodigoInstrucao;
                segmentoP.DataJuros = mensagemJuros.Data.ToString("ddMMyyyy");
                // When the instruction code equals the numeric value of ValorPorDia, the daily
                // amount (Valor) is sent; any other code sends Percentual.
                var valorDoJuros = mensagemJuros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? mensagemJuros.Valor : mensagemJuros.Percentual;
                segmentoP.ValorJuros = valorDoJuros;
            }
        }
        private void PreencherDesconto1(DocumentoCobranca documento, BancoSicrediCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Takes the first discount in list order regardless of Codigo, whereas segment R takes
            // only Codigo 2 and 3; with no discount message, discount 1 stays unset.
            var mensagemDesconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum));
            if (mensagemDesconto == null)
                return;
            segmentoP.CodigoDesconto1 = mensagemDesconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = mensagemDesconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = mensagemDesconto.Valor;
        }
        private string ObterCarteira()
        {
            // Maps the account's billing modality to the wallet code; unlisted modalities fall
            // back to 1, the same as Normal.
            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal:
                    return "1";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "2";
                case ModalidadeDeBoletoEnum.Descontado:
                    return "4";
                case ModalidadeDeBoletoEnum.Garantia:
                    return "5";
                default: return "1";
            }
        }
        private BancoSicrediCob240HeaderLote ObterHeaderLote()
        {
            // The lot header counts as the first record of the lot.
            TotalRegistroLote += 1;
            // LoteServico is pre-incremented from SequencialRegistrLote, so the first lot is 1,
            // and every segment and the lot trailer copy this value. The CNPJ/CPF goes through
            // RemovaSimbolos and RemovaEspacos, and agency and account drop the text after the
            // hyphen.
            var headerLote = new BancoSicrediCob240HeaderLote
            {
                LoteServico = ++SequencialRegistrLote,
                Banco = ContaCorrenteCobranca.ContaCedente.CodigoDoBanco,
                TipoServico = TipoRemessaInclusao,
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                DigitoAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                NomeEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                CodigoRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                DataGeracao = DateTime.Today,
                TipoDeOperacao = "R"
            };
            return headerLote;
        }
        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }
        private BancoSicrediCob240Header ObterRegistroHeaderArquivo()
        {
            // The file header is neither counted in TotalRegistroLote nor given a segment
            // sequence. SequencialArquivo repeats NumeroRemessa, the date comes from
            // DateTime.Today and the time from DateTime.Now formatted as HHmmss.
            var registroHeader = new BancoSicrediCob240Header()
            {
                Banco = "748",
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                NumeroConta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CoidgoRemessa = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
                NomeBanco = "SICREDI",
                DataGeracao = DateTime.Today,
                HorarioGeracao = DateTime.Now.ToString("HHmmss"),
                NomeEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper().NoSimbols(),
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return registroHeader;
        }
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // CNPJ maps to 2, CPF to 1 and any other inscription type to 0.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default: return "0";
            }
        }
        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment: the first call returns 1 and each later call returns one more, so the
            // calls have to happen in the same order the segments are appended.
            return ++SequencialRegistroArquivo;
        }
    }
}
