/*
 * Builds the ordered list of records for a bank collection remittance file and registers its
 * record types with a FileHelpers MultiRecordEngine, which writes each object using the layout of
 * its type. The list is one file header, one batch header, then a P and a Q segment for every
 * collection document with an R segment only when discounts or a fine call for one, then a batch
 * trailer and a file trailer. Two instance counters, one for the whole file and one inside the
 * batch, are bumped as each record is built. The trailers read those counters, so records must be
 * created in exactly the order they are written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240
{

    public class RemessaBancoItauCob240Ixmevik : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Sent as the batch service type. PreencherNossoNumeroDeAcordoComOBanco also compares the
        /// remittance action against it and skips the nosso número when they match.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";
        /// <summary>
        /// Documents of a wallet with this code never get an R segment.
        /// </summary>
        private static string _carteira100 = "100";
        private static int numeroUm = 1;
        private static int numeroZero = 0;
        /// <summary>
        /// Running count of records in the file. Each builder that emits a record bumps it once,
        /// and the file trailer's final bump yields the total.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Counts batches. Its first increment gives the batch service number "1".
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Running count of detail records in the batch, also used as each segment's sequence
        /// number. The batch trailer adds one more bump plus one to report the total.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoItauCob240Ixmevik()
        {
            // The base class presumably uses this layout when generating the file.
            LayoutBancario = new BancoItauCob240LayoutIxmevik();
        }

        /// <summary>
        /// Every record type that CrieListaDeRegistros can put in the list has to be registered
        /// here, or the engine cannot write it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                 typeof(BancoItauCob240HeaderArquivoIxmevik),
                 typeof(BancoItauCob240HeaderLoteIxmevik),
                 typeof(BancoItauCob240SegmentoPIxmevik),
                 typeof(BancoItauCob240SegmentoQIxmevik),
                 typeof(BancoItauCob240SegmentoRIxmevik),
                 typeof(BancoItauCob240SegmentoS1E2Ixmevik),
                 typeof(BancoItauCob240SegmentoS3Ixmevik),
                 typeof(BancoItauCob240SegmentoY1Ixmevik),
                 typeof(BancoItauCob240TrailerLoteIxmevik),
                 typeof(BancoItauCob240TrailerArquivoIxmevik));
        }

        /// <summary>
        /// Header, details and trailers are appended in the order they are written. The trailers
        /// must come last because they read counters that the earlier builders advanced.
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
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // A single batch holds every document. The header is built first so that its
            // LoteServico can be copied onto each segment.
            var registroHeaderLote = ObterHeaderLote();
            listaDeRegistros.Add(registroHeaderLote);
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalheP = ObterSegmentoP(documento);
                registroDetalheP.LoteDeServico = registroHeaderLote.LoteServico;
                listaDeRegistros.Add(registroDetalheP);
                var registroDetalheQ = ObterSegmentoQ(documento);
                registroDetalheQ.LoteDeServico = registroHeaderLote.LoteServico;
                listaDeRegistros.Add(registroDetalheQ);
                // R gets the batch number as an argument, while P and Q receive it after they are
                // built. A null result means this document has no R, and the file counter is then
                // left untouched.
                var registroDetalheR = ObterSegmentoR(documento, registroHeaderLote.LoteServico);
                if (registroDetalheR != null)
                {
                    listaDeRegistros.Add(registroDetalheR);
                }
            }
        }

        /// <summary>
        /// Joins address type, street, number and complement with fixed separators, and
        /// string.Concat treats any null part as empty. For example, "RUA", "FLORES", "10" with no
        /// complement gives "RUA FLORES, 10 - ", which Trim cuts to "RUA FLORES, 10 -" before
        /// NoSimbols runs.
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = string.Concat(new[] {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()
            }).Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto.NoSimbols();
        }

        /// <summary>
        /// Carries the second and third discounts and the fine. Only messages aimed at the
        /// remittance, alone or together with the slip, are considered.
        /// </summary>
        private BancoItauCob240SegmentoRIxmevik ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            if (ContaCorrenteCobranca.Carteira.Codigo.Equals(_carteira100)) return null;

            var tiposDeMensagens = new List<TipoMensagemEnum> {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Desconto,
            };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                 DestinoMensagenEnum.BoletoERemessa,
                 DestinoMensagenEnum.Remessa,
            };

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            // With no fine or discount messages for the remittance, no R is written and neither
            // counter moves.
            if (mensagens.Count() == 0) return null;

            // Discount code 1 goes into segment P, so only codes 2 and up are kept here, in
            // ascending order.
            var mensagensDesconto = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > numeroUm).OrderBy(x => x.Codigo).ToList();
            var mensagemMulta = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            var multaZerada = mensagemMulta != null && mensagemMulta.Valor == 0;
            // Skips R when there are no extra discounts and the fine message has a zero value.
            // When the fine message is missing, or only a code-1 discount exists, multaZerada is
            // false and R is still built, carrying just the fields set below.
            if (!mensagensDesconto.Any() && multaZerada) return null;

            // The file counter is bumped only here, after every early return, so a skipped R
            // leaves the totals unchanged.
            ObterSequencialRegistroNoArquivo();
            var segmentoR = new BancoItauCob240SegmentoRIxmevik
            {
                Banco = "637",
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            var desconto2 = mensagensDesconto.FirstOrDefault(x => x.Codigo == 2);
            if (desconto2?.Codigo > 0)
            {
                segmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            var desconto3 = mensagensDesconto.FirstOrDefault(x => x.Codigo == 3);
            if (desconto3?.Codigo > 0)
            {
                segmentoR.CodigoDesconto3 = desconto3.CodigoInstrucao;
                segmentoR.ValorDesconto3 = desconto3.Valor;
                segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
            }
            if (mensagemMulta?.Valor > 0)
            {
                segmentoR.CodigoMulta = mensagemMulta.CodigoInstrucao;
                segmentoR.DataMulta = mensagemMulta.Data.ToString("ddMMyyyy");
                // A percentage fine is written as its percentage with four decimals, and any other
                // fine as its value with two. Both "," and "." are stripped so the result works
                // with either culture's separators. For example, 2.5 gives "2.5000" and then
                // "25000", and 1234.5 gives "1,234.50" and then "123450".
                segmentoR.ValorMulta = mensagemMulta.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString() ?
                        mensagemMulta.Percentual.ToString("N4").RemoveCharacter(",.", "") :
                        mensagemMulta.Valor.ToString("N2").RemoveCharacter(",.", "");
            }
            return segmentoR;
        }

        /// <summary>
        /// Takes the first document to decide the account source, so the batch header reflects that
        /// document alone.
        /// </summary>
        private BancoItauCob240HeaderLoteIxmevik ObterHeaderLote()
        {
            ObterSequencialRegistroNoArquivo();
            var documento = ContaCorrenteCobranca.DocumentosCobranca?.FirstOrDefault();
            var headerLote = new BancoItauCob240HeaderLoteIxmevik()
            {
                Banco = "637",
                LoteServico = ObterLoteDeServico().ToString(),
                TipoServico = AcaoRemessaEntradaTitulo,
                TipoOperacao = "R",
                VersaoLote = "030",
                TipoDeInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao).TrimStart(),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia?.NoSimbols(),
                DigitoAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia?.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols(),
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols(),
                NomeEmpresa = ContaCorrenteCobranca.Cedente.Nome,
                NumRemRet = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                DataGravacao = DateTime.Now.Date.ToString("ddMMyyyy"),
            };
            // When the document flags a different beneficiary, the agency and account come from
            // its "number-digit" strings instead of the account record. For example, "12345-6"
            // gives conta "12345" and digit "6", while "12345" gives an empty digit.
            if (!documento.CendenteDifBoleto) return headerLote;

            var conta = documento.ContaCedente?.Split('-');
            var agencia = documento.AgenciaCedente?.Split('-');
            headerLote.Conta = conta[numeroZero];
            headerLote.DigitoConta = conta.Length > numeroUm ? conta[numeroUm] : string.Empty;
            headerLote.Agencia = agencia[numeroZero];
            headerLote.DigitoAgencia = agencia.Length > numeroUm ? agencia[numeroUm] : string.Empty;
            return headerLote;
        }

        /// <summary>
        /// Bumps the file counter and then the batch counter inside the initializer, so the first P
        /// of the batch gets sequence "1".
        /// </summary>
        private BancoItauCob240SegmentoPIxmevik ObterSegmentoP(DocumentoCobranca documento)
        {
            ObterSequencialRegistroNoArquivo();
            var segmentoP = new BancoItauCob240SegmentoPIxmevik
            {
                Banco = "637",
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                UsoDaEmpresa = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                CodigoMoeda = 9.ToString(),
                ServicoClassificacao = ContaCorrenteCobranca.OutrasInformacoes1,
                TipoDocumento = "2",
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBloqueto = ObterTipoDeDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastramento = "2",
                ValorAbatimento = documento.ValorAbatimento,
                AgenciaCobranca = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia?.NoSimbols(),
                DvAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia?.NoSimbols(),
                ContaCobranca = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols(),
                ModalidadeCorrespondente = ContaCorrenteCobranca.OutrasInformacoes2,
                CodigoCarteira = documento.Carteira?.TrimStart('0')
            };
            var segmtPIxmevik = segmentoP;
            // Write-off code and days are filled only when the code is positive and are otherwise
            // left at the record's defaults.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmtPIxmevik.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmtPIxmevik.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            IMensagem mensagemDesconto;
            IMensagem mensagemJuros;
            IMensagem mensagemProtesto;
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                 DestinoMensagenEnum.BoletoERemessa,
                 DestinoMensagenEnum.Remessa,
            };
            // Only discount code 1 is written here. Codes 2 and 3 travel in segment R.
            mensagemDesconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum) && d.Codigo == numeroUm);
            if (mensagemDesconto != null)
            {
                segmentoP.CodigoDesconto1 = mensagemDesconto.CodigoInstrucao;
                segmentoP.DataDesconto1 = mensagemDesconto.Data.ToString("ddMMyyyy");
                segmentoP.ValorDesconto1 = mensagemDesconto.Valor;
            }
            mensagemJuros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            if (mensagemJuros != null)
            {
                segmentoP.CodigoJuros = mensagemJuros.CodigoInstrucao;
                segmentoP.DataJuros = mensagemJuros.Data.ToString("ddMMyyyy");
                // A per-day amount is formatted with two decimals and a percentage with four, and
                // RemovaSimbolos then strips the separators. When there is no interest message,
                // the fixed code "3" is sent instead.
                var juros = mensagemJuros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? mensagemJuros.Valor.ToString("N2").RemovaSimbolos() : mensagemJuros.Percentual.ToString("N4").RemovaSimbolos();
                segmentoP.JurosDia = juros;
            }
            else
            {
                segmentoP.CodigoJuros = "3";
            }

            mensagemProtesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
            if (mensagemProtesto != null)
            {
                segmentoP.CodigoProtesto = mensagemProtesto.CodigoInstrucao;
                segmentoP.DiasProtesto = mensagemProtesto.DiasAplicar.To<string>();
            }
            else
            {
                // With no protest message, the NaoProtestar enum's integer value is sent and the
                // protest days are left empty.
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
            // The account override and the nosso número below apply only to documents flagged with
            // a different beneficiary. Otherwise the account record's agency and account stay in
            // place.
            if (!documento.CendenteDifBoleto) return segmentoP;

            var conta = documento.ContaCedente?.Split('-');
            var agencia = documento.AgenciaCedente?.Split('-');
            segmtPIxmevik.ContaCobranca = conta[numeroZero];
            segmtPIxmevik.DvConta = conta.Length > numeroUm ? conta[numeroUm] : string.Empty;
            segmtPIxmevik.AgenciaCobranca = agencia[numeroZero];
            segmtPIxmevik.AgenciaCobrancaDac = agencia.Length > numeroUm ? agencia[numeroUm] : string.Empty;
            PreencherNossoNumeroDeAcordoComOBanco(documento, segmtPIxmevik);
            return segmentoP;
        }

        /// <summary>
        /// Does nothing for an entry remittance ("01"). Otherwise, when Banco is "341" it drops the
        /// last character of the symbol-stripped NossoNumero, and in any other case it uses
        /// NossoNumeroCorrespondente. Leading zeros are then trimmed, so "000123" becomes "123".
        /// </summary>
        private void PreencherNossoNumeroDeAcordoComOBanco(DocumentoCobranca documento, BancoItauCob240SegmentoPIxmevik registroDetalheP)
        {
            if (ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo) return;
            var nossoNumero = registroDetalheP.Banco == "341" ?
                documento.NossoNumero.NoSimbols().Substring(0, documento.NossoNumero.NoSimbols().Length - 1) :
                documento.NossoNumeroCorrespondente.NoSimbols();
            registroDetalheP.NossoNumero = nossoNumero?.Trim().TrimStart('0');
        }

        /// <summary>
        /// Bank-sent and bank-sent-by-email options map to "1" and "3". Company-sent and any
        /// unlisted value fall to "2".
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
        /// Shares the counter pattern of P, so in a batch of one document with no R, P is sequence
        /// 1 and Q is sequence 2.
        /// </summary>
        private BancoItauCob240SegmentoQIxmevik ObterSegmentoQ(DocumentoCobranca documento)
        {
            ObterSequencialRegistroNoArquivo();
            var segmentoQ = new BancoItauCob240SegmentoQIxmevik()
            {
                Banco = "637",
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).TrimStart(),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos().NoSimbols(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos().NoSimbols(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos().NoSimbols(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento).TrimStart(),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome,
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
                BancoCorrespondente = ContaCorrenteCobranca.BancoNumero,
                NossoNumBcoCorrepondent = documento.NossoNumero.PadLeft(13, '0'),
            };
            return segmentoQ;
        }

        /// <summary>
        /// Returns an empty string when the guarantor has no CNPJ/CPF, so no type code is sent
        /// without a number.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            var cnpjCpf = documento.SacadorAvalista.CnpjCpf;
            return string.IsNullOrEmpty(cnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao).TrimStart();
        }

        private int ObterLoteDeServico()
        {
            return ++LoteDeRegistro;
        }

        /// <summary>
        /// The batch trailer has to be built before the file trailer, because the file trailer's
        /// counter bump counts the batch trailer's own bump.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerLote);
            var trailerArquivo = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailerArquivo);
        }

        private BancoItauCob240TrailerArquivoIxmevik ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts batch headers by exact type. AdicioneRegistros adds one, so the count is 1.
            var qntLotes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoItauCob240HeaderLoteIxmevik)).Cast<BancoItauCob240HeaderLoteIxmevik>().Count();
            var trailerArquivo = new BancoItauCob240TrailerArquivoIxmevik()
            {
                Banco = "637",
                QuantidadeLotesDoArquivo = qntLotes,
                QuantidadeRegistrosDoArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailerArquivo;
        }

        private BancoItauCob240TrailerLoteIxmevik ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Reuses the batch header's service number so that the trailer matches its batch.
            var headerLote = (BancoItauCob240HeaderLoteIxmevik)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoItauCob240HeaderLoteIxmevik));
            ObterSequencialRegistroNoArquivo();
            var trailerLote = new BancoItauCob240TrailerLoteIxmevik
            {
                Banco = "637",
                LoteServico = headerLote?.LoteServico,
                QuantRegLote = (ObterSequencialRegistroDoLote() + numeroUm).ToString()
            };
            return trailerLote;
        }

        private BancoItauCob240HeaderArquivoIxmevik ObterRegistroHeaderArquivo()
        {
            // The first bump of the file counter, so the file header is record 1.
            ObterSequencialRegistroNoArquivo();
            var documento = ContaCorrenteCobranca.DocumentosCobranca?.FirstOrDefault();

            var registroHeader = new BancoItauCob240HeaderArquivoIxmevik()
            {
                Banco = "637",
                TipoDeInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao).TrimStart(),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = Arquivos.EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeBanco = "BANCO IXMEVIK SA",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia?.NoSimbols(),
                DigitoAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia?.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols(),
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols(),
            };
            // Same override as in the batch header: a flagged first document replaces the agency
            // and account with its own split "number-digit" values.
            if (!documento.CendenteDifBoleto) return registroHeader;

            var conta = documento.ContaCedente?.Split('-');
            var agencia = documento.AgenciaCedente?.Split('-');
            registroHeader.Conta = conta[numeroZero];
            registroHeader.DigitoConta = conta.Length > numeroUm ? conta[numeroUm] : string.Empty;
            registroHeader.Agencia = agencia[numeroZero];
            registroHeader.DigitoAgencia = agencia.Length > numeroUm ? agencia[numeroUm] : string.Empty;
            return registroHeader;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        private int ObterSequencialRegistroDoLote()
        {
            return ++TotalRegistroLote;
        }

        /// <summary>
        /// CNPJ maps to "2", CPF to "1", and any other type falls through to "0".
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
