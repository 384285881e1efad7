/*
 * Builds the records of a 400-column collection remittance file for bank code 246, as objects for
 * a FileHelpers MultiRecordEngine. CrieListaDeRegistros writes one header, then walks the
 * account's collection documents, adding for each a transaction record and, when their conditions
 * hold, a message record, an electronic invoice record and a guarantor record, and ends with a
 * trailer. Every record takes its sequence number from the shared counter
 * SequencialRegistroArquivo at the moment it is built, so the call order in CrieListaDeRegistros
 * and AdicioneRegistros sets the numbering. The transaction record is filled in its initializer
 * and then adjusted by the Preencher methods from the document's messages.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnba400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400
{
    internal class RemessaBancoAbcCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Per-instance running record number; it starts at the int default 0 and only
        /// ObterSequenciaRegistro changes it, so numbering begins at 1 on a fresh instance.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoAbcCob400() => LayoutBancario = new BancoAbcCob400Layout();

        /// <summary>
        /// The engine is given each record class that CrieListaDeRegistros can put in the list:
        /// header, transaction, message, invoice, guarantor and trailer.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoAbcCob400Header),
                typeof(BancoAbcCob400RegistroNFE),
                typeof(BancoAbcCob400RegistroTransacao),
                typeof(BancoAbcCob400RegistroMensagem),
                typeof(BancoAbcCob400RegistroSacador),
                typeof(BancoAbcCob400Trailer));
        }

        /// <summary>
        /// Header, document records and trailer must be added in this order because each record
        /// takes the next sequence number when it is created.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(headerArquivo);
        }

        /// <summary>
        /// Per document the order is transaction, message, invoice, guarantor; for example two
        /// documents, the first with a message and an invoice and the second with neither, number
        /// as header 1, transaction 2, message 3, invoice 4, transaction 5, trailer 6.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var transacao = ObterRegistroTransacao(documento);

                listaDeRegistros.Add(transacao);

                // Optional records return null when not needed, and null entries are never added
                // to the list.
                var opcional = ObterRegistroMensagem(documento);
                if (opcional != null) listaDeRegistros.Add(opcional);

                opcional = ObterRegistroNotaFiscalEletronica(documento);
                if (opcional != null) listaDeRegistros.Add(opcional);

                var sacadorAvalista = ObterRegistroSacador(documento);

                if (sacadorAvalista != null)
                    listaDeRegistros.Add(sacadorAvalista);
            }
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            var tralier = ObterTrailer(listaDeRegistros);

            listaDeRegistros.Add(tralier);
        }

        /// <summary>
        /// Fixed literals identify a remittance for the collection service; company code has spaces
        /// removed and the assignor's name is uppercased without accents.
        /// </summary>
        private BancoAbcCob400Header ObterRegistroHeaderArquivo()
        {
            var headerArquivo = new BancoAbcCob400Header()
            {
                CodigoServico = "01",
                LiteralServico = "COBRANCA",
                CodigoRegistro = "0",
                CodigoRemessa = "1",
                LiteralRemessa = "REMESSA",
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.EmMaisculo().RemovaAcentos(),
                CodigoBanco = "246",
                NomeBanco = "BCO ABC BRASIL".NoAccents().ToUpper(),
                DataGravacao = DateTime.Today,
                NumeroSequencial = ObterSequenciaRegistro()
            };
            return headerArquivo;
        }

        /// <summary>
        /// Returns null when the document's BancoEmiteBoleto flag is set or when no fine, interest
        /// or protest message goes to the remittance; only then is a record built.
        /// </summary>
        private object ObterRegistroMensagem(DocumentoCobranca documento)
        {
            if (documento.BancoEmiteBoleto) return null;

            var tipoDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto
            };

            // Only messages meant for the remittance, alone or together with the slip, are used.
            var destinoMensagem = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagens = documento.Mensagens.Where(x => tipoDeMensagens.Contains(x.TipoEnum) && destinoMensagem.Contains(x.DestinoEnum)).ToList();

            if (!mensagens.Any()) return null;

            // The sequence number is taken only after the early returns, so a skipped message
            // record leaves no gap in the numbering.
            var registroMensagem = new BancoAbcCob400RegistroMensagem()
            {
                NumeroSequencial = ObterSequenciaRegistro()
            };

            // Each slot takes the first message of its type, uppercased and with HTML tags
            // removed; Mensagem1 holds the fine, Mensagem2 the interest, Mensagem3 the protest.
            var mensagem1 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagem.Contains(x.DestinoEnum));
            if (mensagem1 != null) registroMensagem.Mensagem1 = mensagem1.Descricao.ToUpper().RemoverTagHtml();

            var mensagem2 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagem.Contains(x.DestinoEnum));
            if (mensagem2 != null) registroMensagem.Mensagem2 = mensagem2.Descricao.ToUpper().RemoverTagHtml();

            var mensagem3 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagem.Contains(x.DestinoEnum));
            if (mensagem3 != null) registroMensagem.Mensagem3 = mensagem3.Descricao.ToUpper().RemoverTagHtml();

            var mensagem4 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagem.Contains(x.DestinoEnum));
            if (mensagem4 != null) registroMensagem.Mensagem4 = mensagem4.Descricao.ToUpper().RemoverTagHtml();

            return registroMensagem;
        }

        /// <summary>
        /// Built only when the document asks for invoice data in the remittance and has at least
        /// one invoice; up to three invoices fill the record's three slots.
        /// </summary>
        private object ObterRegistroNotaFiscalEletronica(DocumentoCobranca documento)
        {
            if (!documento.GerarRegistroNotaFiscalNaRemessa) return null;

            var notaFiscalEletronica = documento.NotasFiscais.FirstOrDefault();

            if (notaFiscalEletronica == null) return null;

            var registroNotaFiscalEletronica = new BancoAbcCob400RegistroNFE()
            {
                CodigoRegistro = "4",
                NumeroSequencial = ObterSequenciaRegistro(),
                NotaFiscal1 = notaFiscalEletronica.Numero,
                ValorNotaFiscal1 = notaFiscalEletronica.ValorNota,
                DataEmissaoNota1 = notaFiscalEletronica.DataEmissao,
                ChaveAcessoNota1 = notaFiscalEletronica.Chave
            };

            // Stops at the first missing invoice; the second and third issue dates are written as
            // "ddMMyyyy" strings, while the first is assigned as its own value.
            var notaFiscalEletronica2 = documento.NotasFiscais.Skip(1).FirstOrDefault();
            if (notaFiscalEletronica2 == null) return registroNotaFiscalEletronica;
            registroNotaFiscalEletronica.NotaFiscal2 = notaFiscalEletronica2.Numero;
            registroNotaFiscalEletronica.ValorNotaFiscal2 = notaFiscalEletronica2.ValorNota;
            registroNotaFiscalEletronica.DataEmissaoNota2 = notaFiscalEletronica2.DataEmissao.ConverteDataParaString("ddMMyyyy");
            registroNotaFiscalEletronica.ChaveAcessoNota2 = notaFiscalEletronica2.Chave;

            var notaFiscalEletronica3 = documento.NotasFiscais.Skip(2).FirstOrDefault();
            if (notaFiscalEletronica3 == null) return registroNotaFiscalEletronica;
            registroNotaFiscalEletronica.NotaFiscal3 = notaFiscalEletronica3.Numero;
            registroNotaFiscalEletronica.ValorNotaFiscal3 = notaFiscalEletronica3.ValorNota;
            registroNotaFiscalEletronica.DataEmissaoNota3 = notaFiscalEletronica3.DataEmissao.ConverteDataParaString("ddMMyyyy");
            registroNotaFiscalEletronica.ChaveAcessoNota3 = notaFiscalEletronica3.Chave;

            return registroNotaFiscalEletronica;
        }

        /// <summary>
        /// The initializer sets defaults from the document and account, and the Preencher calls
        /// after it may overwrite discount, interest and instruction fields from the messages.
        /// </summary>
        private BancoAbcCob400RegistroTransacao ObterRegistroTransacao(DocumentoCobranca documento)
        {
            BancoAbcCob400RegistroTransacao registroTransacao = new BancoAbcCob400RegistroTransacao()
            {
                CodigoEmpresa = documento.CodigoConvenio.RemovaEspacos(),
                Aceite = documento.Aceito,
                IdentificaoInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroInscricaoEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                IdentificacaoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                NumeroInscricaoSacado = documento.Sacado.CnpjCpf.NoSimbols(),
                NomeSacado = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Logradouro = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),
                DataDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                NumeroSequencial = ObterSequenciaRegistro(),
                JurosDia = documento.JurosPorDia,
                Abatimento = documento.ValorAbatimento,
                Carteira = documento.Carteira,
                CodigoBanco = "246",
                Moeda = (ContaCorrenteCobranca.OutrasInformacoes2 ?? 0.ToString()),
            };

            PreencherDesconto1(registroTransacao, documento);

            PreencherMulta(registroTransacao, documento);

            PreencherJuros(registroTransacao, documento);

            PreencherProtesto(registroTransacao, documento);

            PreencherSacadorAvalista(registroTransacao, documento);

            return registroTransacao;
        }

        /// <summary>
        /// Uses the first discount message bound for the remittance; its date, as "ddMMyy", and its
        /// value override the initializer's defaults.
        /// </summary>
        private void PreencherDesconto1(BancoAbcCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (desconto == null) return;

            registroTransacao.DataDesconto = desconto.Data.ToString("ddMMyy");
            registroTransacao.ValorDesconto = desconto.Valor;
        }

        /// <summary>
        /// Without a fine message the code is the integer of TipoMultaEnum.NaoTemMulta; with one,
        /// the message's instruction code decides the format.
        /// </summary>
        private void PreencherMulta(BancoAbcCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (multa == null)
            {
                registroTransacao.CodigoMulta = ((int)TipoMultaEnum.NaoTemMulta).To<int>().ToString();
            }
            else
            {
                registroTransacao.CodigoMulta = multa.CodigoInstrucao;
                // When the code equals the percentage type, the percentage is formatted "N4" (2.5
                // gives "2.5000", separators per current culture) before NoSimbols; otherwise the
                // amount is formatted "N2".
                registroTransacao.ValorOuTaxaDeMulta = multa.CodigoInstrucao.To<int>() == ((int)TipoMultaEnum.Percentual).To<int>() ? multa.Percentual.ToString("N4").NoSimbols() : multa.Valor.ToString("N2").NoSimbols();
                // Days are padded to two digits, so 5 becomes "05".
                registroTransacao.DiasParaAplicarMulta = multa.DiasAplicar.ToString("00").ToString();
            }
        }

        /// <summary>
        /// A remittance interest message replaces the JurosDia value taken from the document's
        /// JurosPorDia.
        /// </summary>
        private void PreencherJuros(BancoAbcCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (juros == null) return;

            registroTransacao.JurosDia = juros.Valor;
        }

        /// <summary>
        /// Places code "10" when there is no protest message and "94" when there is one, in the
        /// first empty instruction slot.
        /// </summary>
        private void PreencherProtesto(BancoAbcCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var codigoPermanecerEmCartorio = "94";
            var codigoProtestar = "10";
            var listaCodigoProtesto = new List<string> { codigoProtestar, codigoPermanecerEmCartorio };

            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (protesto == null)
            {
                // Instrucao2 is filled only if Instrucao1 is neither code; for example Instrucao1
                // "06" and empty Instrucao2 gives Instrucao2 "10", while Instrucao1 "10" leaves
                // Instrucao2 as it was; with both slots filled nothing is placed.
                if (string.IsNullOrEmpty(registroTransacao.Instrucao1)) registroTransacao.Instrucao1 = codigoProtestar;
                else if (string.IsNullOrEmpty(registroTransacao.Instrucao2) && !listaCodigoProtesto.Contains(registroTransacao.Instrucao1)) registroTransacao.Instrucao2 = codigoProtestar;
            }
            else
            {
                if (string.IsNullOrEmpty(registroTransacao.Instrucao1))
                    registroTransacao.Instrucao1 = codigoPermanecerEmCartorio;
                else if (string.IsNullOrEmpty(registroTransacao.Instrucao2) && !listaCodigoProtesto.Contains(registroTransacao.Instrucao1))
                    registroTransacao.Instrucao2 = codigoPermanecerEmCartorio;

                // Protest days come from the message, padded to two digits.
                registroTransacao.DiasParaProtesto = protesto.DiasAplicar.ToString("00");
            }
        }

        private void PreencherSacadorAvalista(BancoAbcCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {

            // The guarantor's name is copied, uppercased, only when one is present.
            if (documento.SacadorAvalista?.Nome == null)
                return;
            registroTransacao.SacadorOuAvalista = documento.SacadorAvalista?.Nome?.ToUpper();
        }


        /// <summary>
        /// Maps inscription type to the file code: CNPJ "2", CPF "1", anything else "0".
        /// </summary>
        private string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                case Bancos.EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";

                default:
                    return "0";
            }
        }

        /// <summary>
        /// Sends "0" when the bank issues the slip or generates the number and the account's action
        /// is "01"; otherwise the document's own number with NoSimbols applied.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento) => (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();

        /// <summary>
        /// string.Concat treats null parts as empty, so separators stay even when a part is
        /// missing; type absent, "RUA A", number "10", complement absent gives " RUA A, 10 - ", and
        /// Trim, which only removes whitespace, yields "RUA A, 10 -".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = new[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()
            };

            return string.Concat(enderecoCompleto).Trim().TrimStart();
        }

        /// <summary>
        /// Created only when the guarantor has a non-empty CNPJ/CPF; the inscription code is taken
        /// from the assignor's type, and the number and address fields are read from the payer.
        /// </summary>
        private BancoAbcCob400RegistroSacador ObterRegistroSacador(DocumentoCobranca documento)
        {
            if (string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf)) return null;

            var registroSacador = new BancoAbcCob400RegistroSacador()
            {
                CodigoInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroInscricao = documento.Sacado.CnpjCpf?.RemovaSimbolos(),
                Logradouro = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),
                NumeroSequencial = ObterSequenciaRegistro()
            };

            return registroSacador;
        }

        /// <summary>
        /// Built after all other records, so its sequence number equals the total record count
        /// including itself.
        /// </summary>
        private BancoAbcCob400Trailer ObterTrailer(List<object> listaDeRegistro)
        {
            return new BancoAbcCob400Trailer()
            {
                NumeroSequencial = ObterSequenciaRegistro()
            };
        }

        /// <summary>
        /// Pre-increment returns the new value, so the first call yields "1"; every record creation
        /// consumes exactly one number.
        /// </summary>
        private string ObterSequenciaRegistro() => (++SequencialRegistroArquivo).ToString();
    }
}
