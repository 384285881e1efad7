/*
 * Builds the records of a bank collection remittance file and collects them in order into one list
 * for a FileHelpers MultiRecordEngine. The list holds one file header, a single batch header, a P
 * and a Q segment for each collection document plus optional R, Y3 and Y52 segments, then a batch
 * trailer and a file trailer. CrieListaDeRegistros drives this sequence, and the helper methods
 * fill fields from the shared ContaCorrenteCobranca account data and from each DocumentoCobranca.
 * Three instance counters carry state between the helpers: the detail sequence number, the batch
 * number and the batch record count. Each helper bumps these as it runs, so the trailers are only
 * right if they are built after every other record.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240
{
    public class RemessaBancoAmazoniaCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Last sequence number handed out by ObterSequencialRegistroNoArquivo. It starts at 0, so
        /// the first detail segment gets 1, and all segment types in the batch share it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Last batch number issued by ObterLoteDeServico. Only the single batch header draws from
        /// it, so it becomes 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Count of records in the batch, including the batch header and the batch trailer. Every
        /// method that builds a batch record bumps it, and the batch trailer writes it out. None of
        /// the three counters is reset, so they keep counting if the list is built again on the
        /// same instance.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        /// <summary>
        /// Sets the layout object held by the base class for this bank.
        /// </summary>
        public RemessaBancoAmazoniaCob240()
        {
            LayoutBancario = new BancoAmazoniaCob240Layout();
        }
        /// <summary>
        /// Registers the record types the engine writes. The set includes every type
        /// CrieListaDeRegistros adds, from the file header to the file trailer.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
           return new
                MultiRecordEngine(
               typeof(BancoAmazoniaCob240Header),
               typeof(BancoAmazoniaCob240HeaderLote),
               typeof(BancoAmazoniaCob240SegmentoP),
               typeof(BancoAmazoniaCob240SegmentoQ),
               typeof(BancoAmazoniaCob240SegmentoR),
               typeof(BancoAmazoniaCob240SegmentoS1E2),
               typeof(BancoAmazoniaCob240SegmentoS3),
               typeof(BancoAmazoniaCob240SegmentoY1),
               typeof(BancoAmazoniaCob240SegmentoY3),
               typeof(BancoAmazoniaCob240SegmentoY52),
               typeof(BancoAmazoniaCob240SegmentoY53),
               typeof(BancoAmazoniaCob240TrailerLote),
               typeof(BancoAmazoniaCob240Trailer));
        }

        /// <summary>
        /// Order matters here: the trailers read the counters and the list itself, so they must be
        /// added after the header and all detail records.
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
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        /// <summary>
        /// Builds one batch for all documents. The batch header is created first so its batch
        /// number can be copied onto every segment. For each document the segments come in a fixed
        /// order: P, Q, R, Y3, Y52. Each draws the next sequence number as it is built, so two
        /// documents where only the first has an R give P=1, Q=2, R=3, then P=4, Q=5.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var Headerlote = ObterHeaderLote();
            listaDeRegistros.Add(Headerlote);

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento);
                // ObterSegmentoP and ObterSegmentoQ take no batch number, so it is assigned here
                // after they are built.
                segmentoP.LoteDeServico = Headerlote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);
                var segmentoQ = ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = Headerlote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);
                var segmentoR = ObterSegmentoR(documento, Headerlote.LoteDeServico);
                // The optional builders return null when the document has nothing for that
                // segment. In that case no record is added and no sequence number is used.
                if (segmentoR != null)
                {
                    listaDeRegistros.Add(segmentoR);
                }
                var segmentoY3 = ObterSegmentoY3(documento, Headerlote.LoteDeServico);
                if (segmentoY3 != null)
                {
                    listaDeRegistros.Add(segmentoY3);
                }

                var segmentoY52 = ObterSegmentoY52(documento, Headerlote.LoteDeServico);
                if (segmentoY52 != null)
                {
                    listaDeRegistros.Add(segmentoY52);
                }
            }
        }

        /// <summary>
        /// Builds the invoice segment from the document's NotasFiscais. The invoice with Ordem 0
        /// fills the first slot and the one with Ordem 1 fills the second, each only when its
        /// Numero is not empty, with the issue date as ddMMyyyy. Any nonempty list yields a
        /// segment, so it is emitted and counted even when no invoice has Ordem 0 or 1.
        /// </summary>
        private BancoAmazoniaCob240SegmentoY52 ObterSegmentoY52(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.NotasFiscais.Any()) return null;

            TotalRegistroLote++;

            var notaFiscal1 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 0);
            var notaFiscal2 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 1);

            var segmento = new BancoAmazoniaCob240SegmentoY52()
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "52",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };
            if (!string.IsNullOrEmpty(notaFiscal1?.Numero))
            {
                segmento.NotaFiscal1 = notaFiscal1.Numero;
                segmento.DataNotaFiscal1 = notaFiscal1.DataEmissao.ToString("ddMMyyyy");
                segmento.ChaveNotaFiscal1 = notaFiscal1.Chave;
            }
            // ReSharper disable once InvertIf
            if (!string.IsNullOrEmpty(notaFiscal2?.Numero))
            {
                segmento.NotaFiscal2 = notaFiscal2.Numero;
                segmento.DataNotaFiscal2 = notaFiscal2.DataEmissao.ToString("ddMMyyyy");
                segmento.ChaveNotaFiscal2 = notaFiscal2.Chave;
            }
            return segmento;
        }

        /// <summary>
        /// Adds the e-mail segment only when the bank is to send the slip by e-mail and the payer
        /// has an address. Otherwise it returns null without touching the counters.
        /// </summary>
        private BancoAmazoniaCob240SegmentoY3 ObterSegmentoY3(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.BancoEnviaBoletoPorEmail) return null;
            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail)) return null;

            TotalRegistroLote++;

            var segmento = new BancoAmazoniaCob240SegmentoY3()
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "03",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                Email = documento.Sacado.EnderecoDeEmail
            };

            return segmento;
        }

        /// <summary>
        /// Carries discounts 2 and 3 and the fine. Only messages of type Multa or Desconto aimed at
        /// the remittance (Remessa or BoletoERemessa) count. Discount code 1 goes to segment P
        /// instead, which is why only codes above 1 are kept here.
        /// </summary>
        private BancoAmazoniaCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum>
            { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var listaDeMensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum)
                    && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            // No qualifying message means no segment R and no counter change.
            if (listaDeMensagens.Count == 0) return null;

            var ListaDeMensagensDeDesconto = listaDeMensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            var mensagemDeMulta = listaDeMensagens
                .FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            // Returns null when there is a fine message whose Valor is 0 and no discount from code
            // 2 up. With no fine message the lifted comparison is false, so this check does not
            // apply.
            if (!ListaDeMensagensDeDesconto.Any() && mensagemDeMulta?.Valor == 0) return null;

            var segmento = new BancoAmazoniaCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };
            TotalRegistroLote++;

            // Code 2 fills the second discount slot and code 3 the third. A missing code leaves
            // its slot unset.
            var desconto1 = ListaDeMensagensDeDesconto.FirstOrDefault(x => x.Codigo == 2);
            if (desconto1?.Codigo > 0)
            {
                segmento.CodigoDesconto2 = desconto1.CodigoInstrucao;
                segmento.ValorDesconto2 = desconto1.Valor;
                segmento.DataDesconto2 = desconto1.Data.ToString("ddMMyyyy");
            }

            var desconto2 = ListaDeMensagensDeDesconto.FirstOrDefault(x => x.Codigo == 3);
            if (desconto2?.Codigo > 0)
            {
                segmento.CodigoDesconto3 = desconto2.CodigoInstrucao;
                segmento.ValorDesconto3 = desconto2.Valor;
                segmento.DataDesconto3 = desconto2.Data.ToString("ddMMyyyy");
            }

            // The fine fields are only set for a fine whose Valor is above 0; a missing fine
            // message also returns here.
            if (!(mensagemDeMulta?.Valor > 0)) return segmento;

            segmento.CodigoMulta = mensagemDeMulta.CodigoInstrucao;
            segmento.DataMulta = mensagemDeMulta.Data.ToString("ddMMyyyy");
            // When the instruction code matches the percentage fine type, Percentual is written;
            // otherwise Valor is written. Either value is formatted with two decimals and stripped
            // of separators, so 2.5 becomes 250 and 1234.5 becomes 123450 whatever separators the
            // current culture uses.
            segmento.ValorMulta =
                mensagemDeMulta.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                    ? mensagemDeMulta.Percentual.ToString("N2").RemoveCharacter(",.", "")
                    : mensagemDeMulta.Valor.ToString("N2").RemoveCharacter(",.", "");
            return segmento;
        }

        /// <summary>
        /// Builds the only batch header. It draws the next batch number, so the first call yields
        /// "1", and it counts itself as the first record of the batch. Agency and account keep only
        /// the part before a '-', so "1234-5" becomes "1234"; their check digits come from their
        /// own fields.
        /// </summary>
        private BancoAmazoniaCob240HeaderLote ObterHeaderLote()
        {
            var Headerlote = new BancoAmazoniaCob240HeaderLote
            {
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGeracao = DateTime.Now.Date,
                LayoutLote = "047",
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(CultureInfo.CurrentCulture),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome,
                TipoInscricao =
                        ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>()
            };
            TotalRegistroLote++;

            return Headerlote;
        }

        /// <summary>
        /// Main segment for each document, holding the account, due date, value, document number
        /// and slip settings. It counts toward the batch and takes the next sequence number, but
        /// the caller sets its batch number.
        /// </summary>
        private BancoAmazoniaCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            TotalRegistroLote++;
            var segmentoP = new BancoAmazoniaCob240SegmentoP()
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoCarteira = ContaCorrenteCobranca.ModalidadeDeCobranca.To<int>().ToString(),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                UsoDaEmpresa = documento.NumeroControle, // Nr que equivalente ao "NNúmero" documento
                DataEmissao = documento.DataDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                CodigoMoeda = 9.ToString(),
                TipoDocumento = "1", // 1 - Cobranca Simples
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastramento = "1",
                AgenciaCobranca = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia?.Split('-')[0],
                AgenciaCobrancaDac = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                ValorAbatimento = documento.ValorAbatimento
            };
            // ReSharper disable once InvertIf
            if (!documento.BancoEmiteBoleto)
            {
                // NossoNumero is only sent when the company issues the slip. The dash is removed,
                // so "12345-6" becomes "123456".
                segmentoP.NossoNumero = documento.NossoNumero.RemoveCharacter("-", "");
            }

            // The write-off code and its days are sent together, and only when a write-off code
            // above zero is set.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.To<int>().ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.To<int>().ToString();
            }
            // Discount 1, interest and protest are filled after the initializer. Interest and
            // protest always write a code, falling back to a default when no message applies.
            PreencherDesconto1(documento, segmentoP);
            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);

            // ReSharper disable once InvertIf
            if (documento.CendenteDifBoleto)
            {
                // Overrides the collecting branch set in the initializer above, so this must stay
                // after it. AgenciaCedente is expected as number-digit: without a '-', the digit
                // stays unset.
                segmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
                segmentoP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);
            }

            return segmentoP;
        }

        /// <summary>
        /// Maps who issues and sends the slip to the distribution code. Bank sending gives "1" and
        /// bank e-mail gives "3". Company sending gives "2", as does any other value.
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
            }
            return "2";
        }

        /// <summary>
        /// Takes the first discount with Codigo 1 aimed at the remittance and fills discount 1 in
        /// segment P; without one the fields stay unset. ObterSegmentoR handles codes 2 and 3.
        /// </summary>
        private static void PreencherDesconto1(DocumentoCobranca documento, BancoAmazoniaCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDesconto1 = documento.Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto
                                    && destinoMensagenm.Contains(d.DestinoEnum)
                                    && d.Codigo == 1);
            if (mensagemDesconto1 == null) return;
            segmentoP.CodigoDesconto1 = mensagemDesconto1.CodigoInstrucao;
            segmentoP.DataDesconto1 = mensagemDesconto1.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = mensagemDesconto1.Valor;
        }

        /// <summary>
        /// The first protest message aimed at the remittance supplies the code and days. Without
        /// one, the no-protest instruction code is written and no days are set.
        /// </summary>
        private static void PreencherProtesto(DocumentoCobranca documento, BancoAmazoniaCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemProtesto = documento.Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto
                                    && destinoMensagenm.Contains(d.DestinoEnum));
            if (mensagemProtesto != null)
            {
                segmentoP.CodigoProtesto = mensagemProtesto.CodigoInstrucao;
                segmentoP.DiasProtesto = mensagemProtesto.DiasAplicar.To<string>();
                return;
            }
            segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
        }

        /// <summary>
        /// Uses the first interest message aimed at the remittance. When its instruction code
        /// matches the per-day value type, JurosDia gets the amount in Valor; for any other code it
        /// gets Percentual.
        /// </summary>
        private static void PreencherJuros(DocumentoCobranca documento, BancoAmazoniaCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemJuros = documento.Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros
                                    && destinoMensagenm.Contains(d.DestinoEnum));
            if (mensagemJuros != null)
            {
                segmentoP.CodigoJuros = mensagemJuros.CodigoInstrucao;
                segmentoP.DataJuros = mensagemJuros.Data.ToString("ddMMyyyy");

                segmentoP.JurosDia = mensagemJuros.CodigoInstrucao ==
                    TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                        ? mensagemJuros.Valor
                        : mensagemJuros.Percentual;
                return;
            }
            segmentoP.CodigoJuros = "3"; // Isento
        }

        /// <summary>
        /// Payer and guarantor segment. Names, neighbourhood and city are uppercased with accents
        /// removed, and CPF/CNPJ and CEP have symbols removed. The caller sets the batch number.
        /// </summary>
        private BancoAmazoniaCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            TotalRegistroLote++;
            var segmentoQ = new BancoAmazoniaCob240SegmentoQ()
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
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return segmentoQ;
        }

        /// <summary>
        /// Joins street type, street, number and complement with fixed separators, and null parts
        /// add nothing. Trim only strips spaces, so with no complement "RUA", "FLORES", "10" gives
        /// "RUA FLORES, 10 -".
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            var endereco = string.Concat(
                documento.Sacado.TipoDeEndereco?.NoAccents(), " ",
                documento.Sacado?.Endereco?.NoAccents(), ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(), " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()).Trim();

            endereco = endereco.TrimStart();
            return endereco;
        }

        /// <summary>
        /// The guarantor type is left empty when the guarantor has no CPF/CNPJ, matching the empty
        /// document number.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)
                ? ""
                : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico()
        {
            return ++LoteDeRegistro;
        }

        /// <summary>
        /// The batch trailer must be added before the file trailer, because the file trailer reads
        /// its record count from the list and that count includes the batch trailer.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailler);

            var lastTrailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(lastTrailler);
        }

        /// <summary>
        /// The batch count is the number of batch headers in the list, which is 1 here. The record
        /// count is the list size plus one for this trailer itself. For one document with only P
        /// and Q, the list holds the header, batch header, P, Q and batch trailer, 5 entries, so
        /// the count is 6.
        /// </summary>
        private BancoAmazoniaCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            var quantidadeLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoAmazoniaCob240HeaderLote))
                .Cast<BancoAmazoniaCob240HeaderLote>().Count();
            var quantidadeRegistro = listaDeRegistros.Count + 1;
            var trailler = new BancoAmazoniaCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeLote.To<string>(),
                QuantidadeRegistro = quantidadeRegistro.To<string>()
            };
            return trailler;
        }

        /// <summary>
        /// Totals the batch: the number of P segments is the number of titles, and their
        /// ValorDoTitulo values are summed. The counter is bumped before use so the trailer counts
        /// itself. For one document with P and Q, that gives batch header 1 + 2 segments + trailer
        /// 1 = 4.
        /// </summary>
        private BancoAmazoniaCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // The batch number is copied from the first batch header found; without one it would
            // be null.
            var headerLote = (BancoAmazoniaCob240HeaderLote)listaDeRegistros
                .FirstOrDefault(x => x.GetType() == typeof(BancoAmazoniaCob240HeaderLote));

            var quantidadeTituloCobrancaSimples = listaDeRegistros.Count(x =>
                x.GetType() == typeof(BancoAmazoniaCob240SegmentoP));
            var arrayDeQSeguimento = listaDeRegistros.Where(x =>
                x.GetType() == typeof(BancoAmazoniaCob240SegmentoP)).Cast<BancoAmazoniaCob240SegmentoP>();
            var valorDoTituloCobrancaSimples = arrayDeQSeguimento.Sum(x => x.ValorDoTitulo);
            TotalRegistroLote++;
            var trailler = new BancoAmazoniaCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.To<string>(),
                QuantidadeTituloCobrancaSimples = quantidadeTituloCobrancaSimples.To<string>(),
                ValorTituloCobrancaSimples = valorDoTituloCobrancaSimples
            };
            return trailler;
        }

        /// <summary>
        /// File header with account, company and agreement data. It uses neither the sequence
        /// number nor the batch counter, so it is not counted in the batch. The remittance number
        /// also serves as the file sequence number.
        /// </summary>
        private BancoAmazoniaCob240Header ObterRegistroHeaderArquivo()
        {
            var registroHeader = new BancoAmazoniaCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                TipoInscricao =
                    ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "BANCO DA AMAZÔNIA",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
            };
            return registroHeader;
        }

        /// <summary>
        /// Pre-increments the shared counter, so numbers start at 1 and never repeat within one
        /// build.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Maps the registration type to the file's code: CNPJ gives 2, CPF gives 1, Outros gives
        /// 9, and any other value gives 0.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";

                case EnumTipoDeInscricaoGenerico.Outros:
                    return "9";
            }
            return "0";
        }
    }
}
