/*
 * Builds the ordered records of a collection remittance file: one header, then for each collection
 * document a Detail 1 record, an optional Detail 2 message record and an optional invoice-key
 * record, and finally a trailer, which a FileHelpers MultiRecordEngine writes out. Every record
 * takes its sequence number from one shared counter at the moment it is built, so records must be
 * built in the same order they are added to the list. Detail 1 is first filled from document and
 * account fields, then discount, fine, interest, protest and guarantor data taken from the
 * document's messages overwrite or complete it. Only messages whose destination is Remessa or
 * BoletoERemessa are ever read.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400
{
    /// <summary>
    /// Supplies the engine, the record list and the layout to the remittance base class; the
    /// sequence counter is its only per-instance state and is shared by every record builder below.
    /// </summary>
    public class RemessaBancoFibraCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Starts at 0 on a new instance and is only advanced by ObterSequencialRegistroNoArquivo,
        /// so it always holds the number of records built so far.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoFibraCob400()
        {
            LayoutBancario = new BancoFibraCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine is given every record type that CrieListaDeRegistros can put in the list,
            // so a new record class has to be added here as well as to the list.
            return new MultiRecordEngine(
                typeof(BancoFibraCob400Header),
                typeof(BancoFibraCob400Detalhe1),
                typeof(BancoFibraCob400Detalhe2),
                typeof(BancoFibraCob400NotaFiscal),
                typeof(BancoFibraCob400Trailer));
        }

        /// <summary>
        /// The list order is the file order: header first, details in document order, trailer last,
        /// because the trailer's sequence number only counts records that were built before it.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            //Header Arquivo
            AdicioneHeader(listaDeRegistros);

            //Detalhes
            AdicioneRegistros(listaDeRegistros);

            //AdicioneTrailler
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header001 = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header001);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Worked numbering: header is 1; a document with a remittance fine message and two
            // invoices flagged for the remittance gets 2, 3 and 4; a next document with neither
            // gets only 5; the trailer then gets 6.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Detail 2 is built after Detail 1, so its sequence number follows Detail 1's; a
                // null result consumes no number, because the null return happens before the
                // counter is touched.
                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe4NotaFiscal = ObterRegistroDeltalhe4NotaFiscal(documento);
                if (registroDetalhe4NotaFiscal != null)
                    listaDeRegistros.Add(registroDetalhe4NotaFiscal);
            }
        }

        private object ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Only fine, interest, protest and other messages aimed at the remittance count here. A
            // document with none of them gets no Detail 2 line.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (!mensagens.Any())
                return null;

            // Mensagem5 carries the payer's e-mail whenever this record is produced; Mensagem1 to
            // Mensagem4 stay unset for message types the document lacks.
            var registroDetalhe2 = new BancoFibraCob400Detalhe2
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                Mensagem5 = documento.Sacado.EnderecoDeEmail
            };

            // Only the first message of each type is used: with two fine messages, Mensagem1 holds
            // the first one's description, uppercased and with HTML tags removed, and the second
            // is ignored.
            var multa = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa != null)
            {
                registroDetalhe2.Mensagem1 = multa.Descricao.ToUpper().RemoverTagHtml();
            }

            var juros = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros != null)
            {
                registroDetalhe2.Mensagem2 = juros.Descricao.ToUpper().RemoverTagHtml();
            }

            var protesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto != null)
            {
                registroDetalhe2.Mensagem3 = protesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var outras = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (outras != null)
            {
                registroDetalhe2.Mensagem4 = outras.Descricao.ToUpper().RemoverTagHtml();
            }

            return registroDetalhe2;
        }

        private BancoFibraCob400NotaFiscal ObterRegistroDeltalhe4NotaFiscal(DocumentoCobranca documento)
        {
            // Both the document flag and at least one invoice are needed; either missing returns
            // null before a sequence number is taken.
            if (!documento.GerarRegistroNotaFiscalNaRemessa)
                return null;

            var notaFiscal = documento.NotasFiscais.FirstOrDefault();
            if (notaFiscal == null)
                return null;

            var registroDetalhe4NotaFiscal = new BancoFibraCob400NotaFiscal
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ChaveAcesso1 = notaFiscal.Chave
            };

            // At most three invoice keys fit in the record; a fourth or later invoice is not
            // written anywhere.
            var segundaChaveDeAcesso = documento.NotasFiscais.Skip(1).FirstOrDefault();
            if (segundaChaveDeAcesso == null)
                return registroDetalhe4NotaFiscal;

            registroDetalhe4NotaFiscal.ChaveAcesso2 = segundaChaveDeAcesso.Chave;

            var terceiraChaveDeAcesso = documento.NotasFiscais.Skip(2).FirstOrDefault();
            if (terceiraChaveDeAcesso == null)
                return registroDetalhe4NotaFiscal;

            registroDetalhe4NotaFiscal.ChaveAcesso3 = terceiraChaveDeAcesso.Chave;

            return registroDetalhe4NotaFiscal;
        }

        private BancoFibraCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // A carteira of "5" or "D" makes CodigoDoBanco "224"; any other value, including null,
            // gives "341".
            var codigosDeCarteiraComProtesto = new List<string> { "5", "D" };

            // Initializer members run top to bottom, so SequencialArquivo is drawn while this
            // object is built, before any Preencher call; if a document has a discount value,
            // DataLimiteDesconto defaults to the due date as ddMMyy, otherwise to an empty string.
            var registroDetalhe1 = new BancoFibraCob400Detalhe1
            {
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio,
                Aceite = documento.Aceito,
                TipoDeInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroDeInscricaoDaEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                Carteira = ContaCorrenteCobranca.OutrasInformacoes2,
                CodigoDoBanco = codigosDeCarteiraComProtesto.Contains(ContaCorrenteCobranca.OutrasInformacoes2) ? "224" : "341",
            };

            // These run after the initializer and may overwrite it: a discount message replaces
            // the due-date discount fields and an interest message replaces JurosPorDia.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Seven slots are concatenated; null parts become empty, so type "RUA", street
            // "FLORES", number "12" and no complement give "RUA FLORES, 12 -" after trimming.
            string[] enderecoPagador = new string[7];
            enderecoPagador[0] = documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper();
            enderecoPagador[1] = " ";
            enderecoPagador[2] = documento.Sacado?.Endereco?.NoAccents().ToUpper();
            enderecoPagador[3] = ", ";
            enderecoPagador[4] = documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper();
            enderecoPagador[5] = " - ";
            enderecoPagador[6] = documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper();

            // Trim drops the leading space left when the address type is null and the trailing
            // space after the dash when there is no complement.
            var enderecoCompleto = string.Concat(enderecoPagador).Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();

            return enderecoCompleto;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // When the bank issues the slip or generates the number and the action is "01", "0" is
            // sent; for any other action code the document's own NossoNumero, without symbols, is
            // sent.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01"
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherSacadorAvalista(BancoFibraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // A guarantor without a name leaves the field untouched.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            registroDetalhe1.SacadorAvalistaEComplemento = documento.SacadorAvalista?.Nome?.ToUpper();
        }

        private void PreencherJuros(BancoFibraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // When such a message exists, its Valor replaces the JurosPorDia value set in the
            // initializer.
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros == null)
                return;

            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        private void PreencherMulta(BancoFibraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa == null)
            {
                // With no fine message, the record still gets an explicit code: the NaoTemMulta
                // enum value converted to int and then to string.
                registroDetalhe1.CodigoMulta = TipoMultaEnum.NaoTemMulta.To<int>().ToString();
                return;
            }

            registroDetalhe1.CodigoMulta = multa.CodigoInstrucao;
            // When the instruction code equals the Percentual code, the percentage is written with
            // four decimals, otherwise the fixed value with two, and both pass through NoSimbols;
            // for example, 2.5 becomes 2.5000 with the current culture's separators before that
            // step.
            registroDetalhe1.PercentualMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? multa.Percentual.ToString("N4").NoSimbols() : multa.Valor.ToString("N2").NoSimbols();
            // Two-digit days, so 5 becomes "05".
            registroDetalhe1.DiasAplicarMulta = multa.DiasAplicar.ToString("00");
        }

        private void PreencherProtesto(BancoFibraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // "94" is used when the document has a protest message and "10" when it has none;
            // either code already in Instrucao1 stops a second protest code from going into
            // Instrucao2.
            var instrucaoProtestoCadastradoNoBanco = "94";
            var instrucaoProtestoSemPrazo = "10";
            var instrucoesDeProtesto = new List<string> { instrucaoProtestoSemPrazo, instrucaoProtestoCadastradoNoBanco };

            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            // With no protest message: an empty Instrucao1 gets "10"; otherwise an empty
            // Instrucao2 gets "10" unless Instrucao1 is already "10" or "94"; when both are filled
            // nothing changes.
            if (protesto == null)
            {
                if (string.IsNullOrEmpty(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao1 = instrucaoProtestoSemPrazo;
                }
                else if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2) && !instrucoesDeProtesto.Contains(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao2 = instrucaoProtestoSemPrazo;
                }

                return;
            }

            // Example: Instrucao1 "06", Instrucao2 empty and a protest message with 30 days give
            // Instrucao2 "94" and DiasParaProtesto "30"; the days are written even when both
            // instruction slots were already taken.
            if (string.IsNullOrEmpty(registroDetalhe1.Instrucao1))
            {
                registroDetalhe1.Instrucao1 = instrucaoProtestoCadastradoNoBanco;
            }
            else if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2) && !instrucoesDeProtesto.Contains(registroDetalhe1.Instrucao1))
            {
                registroDetalhe1.Instrucao2 = instrucaoProtestoCadastradoNoBanco;
            }

            registroDetalhe1.DiasParaProtesto = protesto.DiasAplicar.ToString("00");
        }

        private void PreencherDesconto1(BancoFibraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // A discount message overrides both the date and the value that the initializer
            // derived from ValorDesconto and the due date.
            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (desconto == null) return;

            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto.Valor;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            string[] enderecoPagador = new string[7];
            enderecoPagador[0] = documento.Sacado?.TipoDeEndereco?.EmMaisculo().RemovaAcentos();
            enderecoPagador[1] = " ";
            enderecoPagador[2] = documento.Sacado?.Endereco?.EmMaisculo().RemovaAcentos();
            enderecoPagador[3] = ", ";
            enderecoPagador[4] = documento.Sacado?.NumeroDoEndereco?.EmMaisculo().RemovaAcentos();
            enderecoPagador[5] = " - ";
            enderecoPagador[6] = documento.Sacado?.ComplementoDoEndereco?.EmMaisculo().RemovaAcentos();
            string enderecoCompleto = string.Concat(enderecoPagador).Trim();

            return enderecoCompleto;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // Built after every detail, so the counter it reads already covers all earlier
            // records.
            var trailler001 = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailler001);
        }

        private BancoFibraCob400Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Every record added to the list draws exactly one number and nothing else draws one,
            // so the trailer's number equals the total line count including itself.
            var trailler001 = new BancoFibraCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
            };

            return trailler001;
        }

        private BancoFibraCob400Header ObterRegistroHeaderArquivo()
        {
            // As the first record built on a new instance, the header gets sequence 1; DataGeracao
            // uses the local current date with no time part.
            return new BancoFibraCob400Header
            {
                Banco = "224",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio,
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.EmMaisculo().RemoverAcentos(),
                NomeDoBanco = "BANCO FIBRA S.A",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments before returning, so the first call yields 1, never 0.
            int proximoSequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = proximoSequencial;
            return proximoSequencial;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF to "1", and any other value to "0"; for the payer the result
            // is then converted to int.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }
    }
}
