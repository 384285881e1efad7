/*
 * Builds the ordered record list for a bank-collection remittance file and the multi-record engine
 * that writes it. CrieListaDeRegistros emits a file header, then a single lot header, then for
 * each collection document a segment P, a segment Q and an optional segment R, and finally a lot
 * trailer and a file trailer. Three counters are shared by the builders: one numbers the P, Q and
 * R records, one numbers lots, and one counts every record in the lot. The trailers are built
 * last, because they read those counters and count what is already in the list. The counters start
 * at zero for each instance.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240
{
    /// <summary>
    /// Remittance generator whose layout and record types are fixed in the constructor and engine
    /// factory below.
    /// </summary>
    public class RemessaBancoMasterCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Pre-incremented once for each P, Q and R, so the first document's P gets 1, its Q 2 and
        /// its R (if any) 3. Headers and trailers never draw from it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Pre-incremented by ObterLoteDeServico, so the only lot header built per list gets "1".
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Counts the lot header, every P, Q and emitted R, and the lot trailer itself. Example:
        /// two documents, one with an R, gives 1 + 2 + 2 + 1 + 1 = 7, written to
        /// QuantidadeRegistroLote.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoMasterCob240()
        {
            LayoutBancario = new BancoMasterCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers every record type CrieListaDeRegistros can place in the list.
            return new MultiRecordEngine(
                typeof(BancoMasterCob240Header),
                typeof(BancoMasterCob240HeaderLote),
                typeof(BancoMasterCob240SegmentoP),
                typeof(BancoMasterCob240SegmentoQ),
                typeof(BancoMasterCob240SegmentoR),
                typeof(BancoMasterCob240SegmentoY),
                typeof(BancoMasterCob240TrailerLote),
                typeof(BancoMasterCob240Trailer)
            );
        }
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<Object>();

            // When Banco is null it falls back to the cedente account's bank code. Only segment R
            // copies this value; the other records use a literal bank field.
            this.ContaCorrenteCobranca.Banco = this.ContaCorrenteCobranca.Banco ?? this.ContaCorrenteCobranca.ContaCedente.CodigoDoBanco;

            // The order is required: the trailers count entries already in the list and read
            // TotalRegistroLote, which is final only after every segment has been built.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoMasterCob240Header header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// All documents go into one lot. An empty DocumentosCobranca still yields the lot header
        /// and both trailers, with zero titles and a zero total.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            BancoMasterCob240HeaderLote headerDoLote = ObterHeaderLote();
            listaDeRegistros.Add(headerDoLote);

            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoMasterCob240SegmentoP segmentoP = ObterSegmentoP(documento, headerDoLote.LoteDeServico);
                segmentoP.LoteDeServico = headerDoLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                BancoMasterCob240SegmentoQ segmentoQ = ObterSegmentoQ(documento, headerDoLote.LoteDeServico);
                segmentoQ.LoteDeServico = headerDoLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                // Null means the document has neither an extra discount nor a fine, so no R is
                // added and no counter moves.
                BancoMasterCob240SegmentoR segmentoR = ObterSegmentoR(documento, headerDoLote.LoteDeServico);

                if (segmentoR != null)
                {
                    listaDeRegistros.Add(segmentoR);
                }
            }
        }

        private BancoMasterCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            // Only messages destined for the remittance, alone or together with the boleto, are
            // considered; the P helpers use the same filter.
            List<DestinoMensagenEnum> lstDstino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Skip(1) drops the first matching discount in Mensagens order, because
            // PreencherDesconto1 already puts it in segment P. The rest are then sorted by Codigo.
            // Example: discounts with codes 5, 2 and 3, in that order, send 5 to P, 2 to discount
            // 2 and 3 to discount 3.
            List<IMensagem> descontosContaCorrente
                = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && lstDstino.Contains(x.DestinoEnum)).Skip(1).OrderBy(x => x.Codigo).ToList();

            IMensagem multa
                = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && lstDstino.Contains(x.DestinoEnum));

            // Returning here before any increment keeps a skipped R from consuming a lot count or
            // a sequence number.
            if (multa == null && !descontosContaCorrente.Any()) return null;

            TotalRegistroLote++;
            BancoMasterCob240SegmentoR segmento = new BancoMasterCob240SegmentoR()
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
            };

            // configurando descontos
            IMensagem desconto2 = descontosContaCorrente.FirstOrDefault();
            if (desconto2 != null)
            {
                segmento.CodigoDesconto2 = desconto2.CodigoInstrucao;
                segmento.ValorDesconto2 = desconto2.Valor;
                segmento.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            // R holds only two extra discounts, so a fourth or later discount is not written.
            IMensagem desconto3 = descontosContaCorrente.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                segmento.CodigoDesconto3 = desconto3.CodigoInstrucao;
                segmento.ValorDesconto3 = desconto3.Valor;
                segmento.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
            }

            // An R without a fine still carries its discounts; the fine fields stay unset.
            if (multa == null) return segmento;

            segmento.CodigoMulta = multa.CodigoInstrucao;
            segmento.DataMulta = multa.Data.ToString("ddMMyyyy");
            // The code is compared as an integer. A code equal to TipoMultaEnum.ValorFixo uses the
            // fixed Valor; any other code uses Percentual.
            decimal valorMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>() ? multa.Valor : multa.Percentual;
            // The amount is formatted with two decimals in the current culture's number format,
            // passed through NoSimbols and left-padded with zeros to 13 characters.
            segmento.ValorMulta = valorMulta.ToString("N2").NoSimbols().PadLeft(13, '0');

            return segmento;
        }

        private BancoMasterCob240HeaderLote ObterHeaderLote()
        {
            // The LoteDeServico drawn here is passed to every P, Q and R and is read back by the
            // lot trailer. Split('-')[0] keeps the agency and account text before the first
            // hyphen, or the whole string when there is none. The check digits come from their own
            // fields.
            BancoMasterCob240HeaderLote headerDoLote = new BancoMasterCob240HeaderLote
            {
                Banco = "243",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGravacao = DateTime.Now.Date,
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.NoAccents(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols().NoAccents(),
                NumeroSeqRetorno = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio,
            };

            // Counts the lot header toward the lot's record total.
            TotalRegistroLote++;
            return headerDoLote;
        }

        private BancoMasterCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, string codigoDoLote)
        {
            // Counted before the initializer runs, while the sequence number is drawn inside it.
            TotalRegistroLote++;
            BancoMasterCob240SegmentoP segmentoP = new BancoMasterCob240SegmentoP
            {
                NossoNumeroComDigito = ObterNossoNumero(documento),
                Banco = "243",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Carteira = ObterCarteira(),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                FormaDeCadastramento = "1",
                TipoDeDocumento = "1",
                EmissaoBloqueto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBloqueto = documento.BancoEmiteBoleto ? "1" : "2",
                Aceito = documento.Aceito,
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EspecieTitulo = documento.TipoDocumento,
                LoteDeServico = codigoDoLote,
                CodigoMoeda = 9.ToString("00"),
                ValorAbatimento = documento.ValorAbatimento
            };

            // Each helper below writes its own fields on the segment, so their order does not
            // change the result.
            PreencherDesconto1(documento, segmentoP);

            PreencherJuros(documento, segmentoP);

            PreencherProtesto(documento, segmentoP);

            PreencherBaixaDevolucao(documento, segmentoP);

            PreencherCedenteDifBoleto(documento, segmentoP);

            return segmentoP;
        }

        private static void PreencherCedenteDifBoleto(DocumentoCobranca documento, BancoMasterCob240SegmentoP segmentoP)
        {
            // Without this flag AgenciaCobranca keeps the record's default.
            if (!documento.CendenteDifBoleto) return;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente.NoSimbols();
        }

        private static void PreencherBaixaDevolucao(DocumentoCobranca documento, BancoMasterCob240SegmentoP segmentoP)
        {
            // A zero or negative code means no write-off or return instruction, and both fields
            // stay unset.
            if (documento.CodigoBaixaDevolucao <= 0) return;
            segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
            segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoMasterCob240SegmentoP segmentoP)
        {
            List<DestinoMensagenEnum> lstDstino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            IMensagem protesto
                = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && lstDstino.Contains(d.DestinoEnum));
            
            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                // With no protest message, the code falls back to NaoProtestar and DiasProtesto
                // stays unset.
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoMasterCob240SegmentoP segmentoP)
        {
            List<DestinoMensagenEnum> lstDstino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            IMensagem juros
                = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && lstDstino.Contains(d.DestinoEnum));
            
            if (juros == null)
            {
                // With no interest message, the literal code "3" is sent with no date and no rate.
                segmentoP.CodigoJuros = "3";
                return;
            }

            segmentoP.CodigoJuros = juros.CodigoInstrucao;
            segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");

            // This is a string comparison against the enum's integer text, so a code with a
            // leading zero never matches. A match uses Valor; anything else uses Percentual.
            decimal valorDeJuros = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ?
                           juros.Valor : juros.Percentual;

            segmentoP.JurosDia = valorDeJuros;
        }

        /// <summary>
        /// Picks the first remittance discount, which is the same one ObterSegmentoR skips. Valor
        /// is always used here; there is no percentage branch.
        /// </summary>
        private static void PreencherDesconto1(DocumentoCobranca documento, BancoMasterCob240SegmentoP segmentoP)
        {
            List<DestinoMensagenEnum> lstDstino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            IMensagem desconto
                = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && lstDstino.Contains(d.DestinoEnum));
            
            if (desconto == null) return;
            
            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends "0" when the bank emits the boleto or generates the nosso número and the
            // action is "01". Otherwise the document's own number is sent through NoSimbols.
            // Example: BancoGeraNossoNumero with action "02" sends the document's number.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? decimal.Zero.ToString(CultureInfo.InvariantCulture) :
                 documento.NossoNumero.NoSimbols();
        }

        private string ObterCarteira()
        {
            // Normal and any modality not listed both map to "1".
            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal:
                    return "1";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "2";
                case ModalidadeDeBoletoEnum.Descontado:
                    return "4";
                default:
                    return "1";
            }
        }

        private BancoMasterCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, string codigoDoLote)
        {
            // Counted before the sequence number is drawn in the initializer, as in segment P.
            TotalRegistroLote++;
            BancoMasterCob240SegmentoQ segmentoQ = new BancoMasterCob240SegmentoQ
            {
                Banco = "243",
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista?.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista?.Nome?.RemovaAcentos().ToUpper(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                LoteDeServico = codigoDoLote
            };

            return segmentoQ;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Null parts concatenate as empty strings, so the separators stay in place. Example:
            // type "RUA", address "A", number "10" and no complement give "RUA A, 10 - ", which
            // Trim turns into "RUA A, 10 -".
            return (documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper()
                    + " "
                    + documento.Sacado?.Endereco?.NoAccents()?.ToUpper()
                    + ", "
                    + documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper()
                    + " - "
                    + documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper()
                ).Trim().TrimStart();
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // A null or empty sacador CnpjCpf leaves the inscription type blank instead of mapping
            // it.
            return string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico()
        {
            // Pre-increment, so the first call returns 1.
            return ++LoteDeRegistro;
        }

        private void AdicioneTrailler(List<Object> listaDeRegistros)
        {
            // The lot trailer must be in the list before the file trailer is built, because the
            // file trailer counts the list's entries.
            BancoMasterCob240TrailerLote trailerDoLote = ObterTrailerDoLote(listaDeRegistros);

            listaDeRegistros.Add(trailerDoLote);

            BancoMasterCob240Trailer trailer = ObterTrailer(listaDeRegistros);

            listaDeRegistros.Add(trailer);
        }

        private BancoMasterCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts lot headers by exact type; this builder adds one.
            int quantidadeDeLote = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoMasterCob240HeaderLote))
                .Cast<BancoMasterCob240HeaderLote>().Count();

            BancoMasterCob240Trailer trailer = new BancoMasterCob240Trailer
            {
                Banco = "243",
                QuantidadeLote = quantidadeDeLote.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count() + 1).ToString(),
            };
            return trailer;
        }

        private BancoMasterCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Takes the first lot header's LoteDeServico; the null-conditional below yields null
            // if there is none.
            BancoMasterCob240HeaderLote headerDasMensagens = (BancoMasterCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoMasterCob240HeaderLote));

            // Incremented before the value is written, so the lot trailer counts itself.
            TotalRegistroLote++;
            // One P is built per document, so this is the document count, and the sum below is the
            // total ValorDoTitulo of those P records.
            int quantidade = listaDeRegistros.Count(x => x.GetType() == typeof(BancoMasterCob240SegmentoP));

            IEnumerable<BancoMasterCob240SegmentoP> todosOsSegmentos = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoMasterCob240SegmentoP))
                .Cast<BancoMasterCob240SegmentoP>();

            decimal valorDoSegmentoP = todosOsSegmentos.Sum(x => x.ValorDoTitulo);

            BancoMasterCob240TrailerLote trailerDoLote = new BancoMasterCob240TrailerLote
            {
                Banco = "243",
                LoteDeServico = headerDasMensagens?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidade.ToString(),
                ValorTituloCobrancaSimples = valorDoSegmentoP
            };
            return trailerDoLote;
        }

        private BancoMasterCob240Header ObterRegistroHeaderArquivo()
        {
            // DataGeracao and HoraGeracao come from two separate clock reads. SequencialArquivo
            // reuses NumeroRemessa, which the lot header also sends as NumeroSeqRetorno.
            BancoMasterCob240Header header = new BancoMasterCob240Header()
            {
                NomeDoBanco = "Banco Master",
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = "243",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return header;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first P in the file gets 1.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Cnpj maps to "2", Cpf to "1" and any other value to "0". The same mapping is used
            // for the cedente in both headers, the sacado and the sacador.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                default: return "0";
            }
        }
    }
}
