/*
 * Builds a Sicredi CNAB 400 collection remittance as a list of record objects that the FileHelpers
 * MultiRecordEngine writes out. The list holds a header, then for each collection document a
 * type-1 detail, an optional type-2 message record and an optional type-8 Pix record, then a
 * trailer. Every builder takes its sequence number from one shared counter when the record is
 * created. Records therefore must be created in the same order they are added to the list, or the
 * numbering in the file falls out of order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400
{
    public class RemessaBancoSicrediCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Marks a type-1 record as a hybrid slip; ObterRegistroDetalhe8Pix only emits a Pix record
        /// when this value was set on the matching type-1 record.
        /// </summary>
        private const string CodigoBoletoHibrido = "H";

        /// <summary>
        /// Shared by every record builder and only changed by ObterSequencialRegistroNoArquivo;
        /// starting from 0, the first record built gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoSicrediCob400()
        {
            this.LayoutBancario = new BancoSicrediCob400Layout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers each record type that CrieListaDeRegistros can place in the list, so the
            // engine can write every object it receives.
            return new MultiRecordEngine(typeof(BancoSicrediCob400Header),
            typeof(BancoSicrediCob400Detalhe1),
            typeof(BancoSicrediCob400Detalhe2),
            typeof(BancoSicrediCob400Detalhe8),
            typeof(BancoSicrediCob400Trailer));
        }
        /// <summary>
        /// The header is built first and the trailer last, so the header gets sequence 1 and the
        /// trailer the highest number, which equals the total record count.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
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
            // Numbering example: header 1, then for a document with messages and Pix its detail-1
            // is 2, detail-2 is 3 and detail-8 is 4, and the next document's detail-1 is 5.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = this.ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = this.ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);

                // Must follow ObterRegistroDetalhe1 because it reads that record's TipoBoleto.
                var registroDetalhe8 = this.ObterRegistroDetalhe8Pix(registroDetalhe1, documento);
                if (registroDetalhe8 != null) listaDeRegistros.Add(registroDetalhe8);
            }
        }
        private BancoSicrediCob400Detalhe8 ObterRegistroDetalhe8Pix(BancoSicrediCob400Detalhe1 detalhe1, DocumentoCobranca documento)
        {
            // Both checks return before a sequence number is taken, so a skipped Pix record leaves
            // no gap in the numbering.
            if (!documento.GerarQrCodePix) return null;
            if (detalhe1.TipoBoleto != CodigoBoletoHibrido) return null;

            var registroHeader = new BancoSicrediCob400Detalhe8
            {
                NossoNumero = documento.NossoNumero,
                TxIdQrCode = documento.ChavePix,
                NumeroDoDocumento = documento.NumeroControle,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return registroHeader;
        }
        private BancoSicrediCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Only messages sent to the remittance, alone or together with the slip, are
            // considered here and in the Preencher methods.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // The first discount message is carried in the type-1 record by PreencherDescontos, so
            // only later ones count here; they decide whether this record exists but their text is
            // not written into it.
            var mensagensDesconto = documento.Mensagens
                                             .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                                             .Skip(1)
                                             .ToList();
            var mensagensOficiais = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            // When a slip has no extra discount and no fine, interest, protest or other message, no
            // record is built and no sequence number is used.
            if (!mensagensDesconto.Any() && !mensagensOficiais.Any()) return null;

            // The sequence number is taken only after the emptiness check, so a record that is
            // never added does not use one.
            var registroHeader = new BancoSicrediCob400Detalhe2 { SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString() };

            // Each message slot takes the first matching message of its type, uppercased with
            // accents and HTML tags removed: fine goes to Mensagem1, interest to Mensagem2 and
            // protest to Mensagem3.
            var multa = mensagensOficiais.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa != null)
            {
                registroHeader.Mensagem1 = multa.Descricao.ToUpper().NoAccents().RemoverTagHtml();
            }

            var juros = mensagensOficiais.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros != null)
            {
                registroHeader.Mensagem2 = juros.Descricao.ToUpper().NoAccents().RemoverTagHtml();
            }

            var protesto = mensagensOficiais.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto != null)
            {
                registroHeader.Mensagem3 = protesto.Descricao.ToUpper().NoAccents().RemoverTagHtml();
            }

            // mensagensOficiais holds fine, interest, protest and other messages; the first Outras
            // one fills Mensagem4.
            var outras = mensagensOficiais.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (outras != null)
            {
                registroHeader.Mensagem4 = outras.Descricao.ToUpper().NoAccents().RemoverTagHtml();
            }

            registroHeader.NossoNumero = documento.NossoNumero.NoSimbols();
            registroHeader.NumeroDoDocumento = documento.NumeroControle.RemovaSimbolos();
            return registroHeader;
        }
        private BancoSicrediCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Fields set here act as defaults; the Preencher calls below may overwrite
            // DataLimiteDesconto, ValorDoDesconto and ValorJurosDia. NossoNumero is "0" when the
            // bank issues the slip. The document number is trimmed before underscores and spaces
            // become slashes, so "NF 12_3" becomes "NF/12/3". Without a discount value the
            // discount date stays empty; with one it is the due date as ddMMyy, while
            // DataDaInstrucao uses yyyyMMdd.
            var registroDetalhe1 = new BancoSicrediCob400Detalhe1
            {
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                NossoNumero = documento.BancoEmiteBoleto ? 0.ToString() : documento.NossoNumero.NoSimbols(),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = (documento.Sacado.TipoDeInscricao == Bancos.EnumTipoDeInscricaoGenerico.PessoaFisica) ? "01".To<int>().ToString() : "02".To<int>().ToString(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.RemovaAcentos().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento).RemovaAcentos().NoSimbols().ToUpper(),
                Cep = documento.Sacado.Cep.RemovaAcentos().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDoDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorAbatimento = documento.ValorAbatimento,
                NumeroDoDocumento = documento.BoletoIdentificadoPor == BoletoIdentificadoPorEnum.NumeroDeControle ? documento.NumeroControle : documento.NumeroDocumento.Trim().Replace("_", "/").Replace(" ", "/"),
                Aceite = documento.Aceito,
                TipoDeMoeda = (documento.MoedaEstrangeira) ? " " : "A",
                ValorJurosDia = documento.JurosPorDia,
                TipoEmissao = documento.BancoEmiteBoleto ? "A" : "B",
                PostagemTitulo = documento.BancoEnviaBoletoPorEmail ? "S" : "N",
                DataDaInstrucao = documento.DataGeracaoBoleto.ToString("yyyyMMdd")
            };

            // Set after the initializer; ObterRegistroDetalhe8Pix compares this value against
            // CodigoBoletoHibrido.
            if (documento.GerarQrCodePix) registroDetalhe1.TipoBoleto = CodigoBoletoHibrido;
            // These run after the initializer so that message-based values replace the
            // document-level defaults.
            PreencherDescontos(registroDetalhe1, documento);

            PreencherDadosDeJuros(registroDetalhe1, documento);

            PreencherDadosDeMulta(registroDetalhe1, documento);

            PreencherProtesto(registroDetalhe1, documento);

            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }
        private void PreencherDadosDeMulta(BancoSicrediCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the Percentual of the first fine message is used; with no fine message the
            // field is left untouched.
            var multa = documento.Mensagens.FirstOrDefault(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa == null) return;

            registroDetalhe1.PercentualMulta = multa.Percentual;
        }
        private void PreencherProtesto(BancoSicrediCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Protesto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var multa = documento.Mensagens.FirstOrDefault(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum));
            // The variable holds the protest message. Without one the instruction is "00"; with
            // one it is "06" and the days are padded to two digits, e.g. 5 becomes "05", while
            // values above 99 keep all their digits.
            if (multa == null)
            {
                registroDetalhe1.InstrucaoProtesto = "00";
            }
            else
            {
                registroDetalhe1.InstrucaoProtesto = "06";
                registroDetalhe1.DiasParaProtesto = multa.DiasAplicar.ToString("00");
            }
        }
        private void PreencherSacadorAvalista(BancoSicredi.Cnab400.Registros.BancoSicrediCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Null-conditional access leaves both guarantor fields unset when the document has no
            // guarantor or the value is empty.
            if (!string.IsNullOrEmpty(documento?.SacadorAvalista?.Nome))
            {
                registroDetalhe1.SacadorAvalista = documento.SacadorAvalista?.Nome;
            }

            if (!string.IsNullOrEmpty(documento?.SacadorAvalista?.CnpjCpf))
            {
                registroDetalhe1.CnpjCpfSacadorAvalista = documento.SacadorAvalista?.CnpjCpf.NoSimbols().RemoveCharacter("/-.-", "");
            }
        }
        private void PreencherDadosDeJuros(BancoSicrediCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Juros };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros == null) return;

            // A remittance interest message sets the type to "A" and replaces the JurosPorDia
            // value taken from the document.
            registroDetalhe1.TipoDeJuros = "A";
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }
        private void PreencherDescontos(BancoSicrediCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var descontos = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            // Only the first matching discount message is used; its own date replaces the due-date
            // default and its value replaces ValorDesconto.
            if (descontos.Count() == 0) return;
            var desconto = descontos.FirstOrDefault();
            if (desconto == null) return;
            registroDetalhe1.TipoDeDesconto = "A";
            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDoDesconto = desconto.Valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty, while the separators always stay. With
            // every part present, "R", "BRASIL", "10", "SALA 2" and "CENTRO" give "R BRASIL, 10 -
            // SALA 2-CENTRO".
            var enderecoCompleto = new[]
            {
                documento.Sacado.TipoDeEndereco?.RemovaAcentos().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.RemovaAcentos().NoSimbols().ToUpper(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.RemovaAcentos().ToUpper(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.RemovaAcentos().ToUpper(),
                "-",
                documento.Sacado.BairroDoFavorecido?.RemovaAcentos().ToUpper()
            };

            // Trim removes the leading space left when the address type is missing.
            var enderecoCompletoResultado = string.Concat(enderecoCompleto).Trim();
            enderecoCompletoResultado = enderecoCompletoResultado.TrimStart().ToUpper();

            return enderecoCompletoResultado;
        }
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = this.ObterTrailer();
            listaDeRegistros.Add(trailer);
        }
        private BancoSicrediCob400Trailer ObterTrailer()
        {
            // Built last, so it takes the final sequence number.
            var trailer = new BancoSicrediCob400Trailer
            {
                Convenio = ContaCorrenteCobranca.CodigoConvenio,
                Banco = ContaCorrenteCobranca.Banco,
                Operacao = "01".To<int>().ToString(),
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailer;
        }
        private BancoSicrediCob400Header ObterRegistroHeaderArquivo()
        {
            // Built before any other record, so with the counter at 0 it takes sequence 1; the
            // generation date is the current local date.
            var headerRemessa = new BancoSicrediCob400Header
            {
                CodigoDoBanco = ContaCorrenteCobranca.Banco,
                NomeDoBanco = "SICREDI",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = this.ContaCorrenteCobranca.CodigoConvenio,
                DataGeracao = DateTime.Today,
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return headerRemessa;
        }
        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment means each call uses up a number, so a builder should call this only
            // for a record that will be added to the list.
            int sequencial = ++this.SequencialRegistroArquivo;
            return sequencial;
        }
    }
}
