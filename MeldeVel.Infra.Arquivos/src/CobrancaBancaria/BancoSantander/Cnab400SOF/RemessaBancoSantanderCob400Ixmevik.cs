/*
 * Builds a CNAB 400 billing remittance as an ordered list of record objects, along with the
 * FileHelpers MultiRecordEngine that knows every record type in that list. The list holds one
 * header, then the detail records for each collection document of ContaCorrenteCobranca, then one
 * trailer. Each record's SequencialArquivo comes from the shared SequencialRegistroArquivo counter
 * at the moment the record is built. Records are added to the list in the same order they are
 * built, so the sequence numbers run 1, 2, 3… down the file. The counter starts at zero with each
 * new instance and is not reset anywhere in this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF
{
    public class RemessaBancoSantanderCob400Ixmevik : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Wallet code written in detail 1 whenever the bank issues the boleto, in place of the
        /// account's own wallet type.
        /// </summary>
        private const string CarteiraUm = "1";

        /// <summary>
        /// Last sequence number handed out; read and advanced only through
        /// ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoSantanderCob400Ixmevik()
        {
            // Assigns the inherited LayoutBancario property when the instance is created.
            LayoutBancario = new BancoSantanderCob400LayoutIxmevik();
        }

        #region Base

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Detalhe1444 is registered separately because ObterRegistroDetalhe1 may return that
            // subtype, and the engine must recognise its exact type to write it.
            var engine = new MultiRecordEngine(new[]
            {
                typeof (BancoSantanderCob400HeaderIxmevik),
                typeof (BancoSantanderCob400Detalhe1Ixmevik),
                typeof (BancoSantanderCob400Detalhe2Ixmevik),
                typeof (BancoSantanderCob400Detalhe4Ixmevik),
                typeof (BancoSantanderCob400Detalhe1444Ixmevik),
                typeof (BancoSantanderCob400TrailerIxmevik)
            });

            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // The order of these three calls fixes the numbering: the header takes 1, the details
            // follow, and the trailer takes the last number.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        #endregion

        #region Header

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        #endregion

        #region Registros

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each document always yields detail 1, then detail 2 only if it has qualifying
            // messages, then detail 4 only if it has an invoice; a skipped record consumes no
            // sequence number.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe4 = ObterRegistroDetalhe4Opcional(documento);

                if (registroDetalhe4 != null) listaDeRegistros.Add(registroDetalhe4);
            }
        }

        private BancoSantanderCob400Detalhe4Ixmevik ObterRegistroDetalhe4Opcional(DocumentoCobranca documento)
        {
            // Only the first invoice of the document is written; any further invoices are ignored.
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();
            if (notaFiscal == null) return null;
            
            // The sequence number is taken here, after the null check, so documents without an
            // invoice leave no gap in the numbering.
            var detalhe4 = new BancoSantanderCob400Detalhe4Ixmevik
                {
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                    NotaFiscal1 = notaFiscal.Numero,
                    DataEmissao1 = notaFiscal.DataEmissao,
                    ChaveAcesso1 = notaFiscal.Chave,
                    ValorNota1 = notaFiscal.ValorNota
                };

            return detalhe4;
        }

        private BancoSantanderCob400Detalhe2Ixmevik ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Only fine, interest, protest and "other" messages destined for the remittance (alone
            // or with the boleto) go into detail 2.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };

            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) &&
                destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // Returning before the record is built keeps the sequence counter untouched for
            // documents with no such messages.
            if (!mensagens.Any()) return null;

            List<string> mensagemStr;

            mensagemStr = new List<string>();
            // Each message is written without accents, in upper case, and with its HTML tags
            // removed.
            mensagens.ForEach(m => mensagemStr.Add(m.Descricao.NoAccents().ToUpper().RemoverTagHtml()));

            // Detail 2 has five message slots, so a sixth or later message is dropped; with two
            // messages, Mensagem3 to Mensagem5 are empty strings.
            var registroDetalhe2 = new BancoSantanderCob400Detalhe2Ixmevik
            {
                Mensagem1 = ObterMensagem(mensagemStr, 1),
                Mensagem2 = ObterMensagem(mensagemStr, 2),
                Mensagem3 = ObterMensagem(mensagemStr, 3),
                Mensagem4 = ObterMensagem(mensagemStr, 4),
                Mensagem5 = ObterMensagem(mensagemStr, 5),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroDetalhe2;
        }

        private string ObterMensagem(List<string> mensagens, int indice)
        {
            // indice is 1-based: with two messages, indice 2 returns mensagens[1] and indice 3
            // returns an empty string.
            return mensagens.Count < indice ? string.Empty : mensagens[indice - 1];
        }

        private BancoSantanderCob400Detalhe1Ixmevik ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            BancoSantanderCob400Detalhe1Ixmevik registroDetalhe1;
            // Documents flagged to carry the invoice in the remittance get the 1444 subtype of
            // detail 1, which also holds the NF-e access key.
            if (!documento.GerarRegistroNotaFiscalNaRemessa)
                registroDetalhe1 = new BancoSantanderCob400Detalhe1Ixmevik();
            else
            {
                registroDetalhe1 = new BancoSantanderCob400Detalhe1444Ixmevik();
                ((BancoSantanderCob400Detalhe1444Ixmevik)registroDetalhe1).ChaveNfe = ObterChaveNfeSeNecessario(documento);
            }

            registroDetalhe1.EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao);
            registroDetalhe1.EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols();
            // The bank code depends on who issues the boleto; the header always uses 637.
            registroDetalhe1.Banco = documento.BancoEmiteBoleto ? "637" : "033";
            registroDetalhe1.CodigoDeTransmissao = ContaCorrenteCobranca.OutrasInformacoes1;
            registroDetalhe1.Ocorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Aceite = documento.Aceito;
            registroDetalhe1.CodigoDaCarteira = documento.BancoEmiteBoleto ? CarteiraUm : ContaCorrenteCobranca.Carteira.Tipo;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;
            // The "nosso número" is left empty when the bank issues the boleto or generates the
            // number itself.
            registroDetalhe1.NossoMumeroCorrespondente = ObterNossoNumeroOuVazioSeSenecessario(documento);
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDocumento = documento.NumeroDocumento.NoSimbols();
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao);
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoDoSacado(documento);
            registroDetalhe1.Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper();
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            registroDetalhe1.Cidade = documento.Sacado.Cidade.NoAccents().ToUpper();
            registroDetalhe1.Estado = documento.Sacado.Uf.NoAccents().ToUpper();
            registroDetalhe1.Especie = documento.TipoDocumento;
            // The number is taken partway through filling the record, but none of the later
            // helpers take a number, so detail 1 still gets the next value in order.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            // The discount deadline is written as ddMMyy only when there is a positive discount;
            // otherwise it stays empty.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataLimiteDesconto.ToString("ddMMyy") : string.Empty;

            // Protest and devolution both write DiasParaProtesto. Devolution runs second, so it
            // wins when both apply: 5 protest days and 30 devolution days with instruction 02
            // leave "30".
            PreencherDadosProtesto(documento, registroDetalhe1);
            PreencherDadosDevolucao(documento, registroDetalhe1);
            PreencherJurosMulta(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        private string ObterNossoNumeroOuVazioSeSenecessario(DocumentoCobranca documento)
        {
            if (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
            {
                return string.Empty;
            }
            return documento.NossoNumero.NoSimbols();
        }

        private static void PreencherDadosDevolucao(DocumentoCobranca documento, BancoSantanderCob400Detalhe1Ixmevik registroDetalhe1)
        {
            // Instruction codes 02 or 03 in either slot enable the devolution days; a null
            // instruction is compared as an empty string and never matches.
            var listaInstrucoesDevolucao = new List<string>() { "02", "03" };

            if (documento.DiasParaBaixaDevolucao > 0 && (listaInstrucoesDevolucao.Contains(documento.CodigoInstrucao1 ?? "") || listaInstrucoesDevolucao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasParaProtesto = documento.DiasParaBaixaDevolucao.ToString();
            }
        }

        private static void PreencherDadosProtesto(DocumentoCobranca documento, BancoSantanderCob400Detalhe1Ixmevik registroDetalhe1)
        {
            var diasProtesto = new List<TipoProtestoNegativacaoEnum> {
                    TipoProtestoNegativacaoEnum.Protestar,
                    TipoProtestoNegativacaoEnum.ProtestarEmDiaUteis
                };

            var listaInstrucoesDevolucao = new List<string>() { "10" };
            // When instruction 10 is present in either slot, the protest days are not written.
            var existeInstrucao10 = listaInstrucoesDevolucao.Contains(documento.CodigoInstrucao1 ?? "") || listaInstrucoesDevolucao.Contains(documento.CodigoInstrucao2 ?? "");

            // Both Protestar and ProtestarEmDiaUteis qualify, and only a positive day count is
            // written.
            if (documento.DiasProtesto > 0 && diasProtesto.Contains(documento.ProtestoNegativacao) && !existeInstrucao10)
            {
                registroDetalhe1.DiasParaProtesto = documento.DiasProtesto.ToString();
            }
        }
       

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty strings, but the separators stay. With no type or
            // complement, "RUA A" and "10" give "RUA A, 10 -" once the outer spaces are trimmed.
            return string.Concat(new[]
			{
				documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
				" ",
				documento.Sacado?.Endereco?.NoAccents().ToUpper(),
				", ",
				documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
				" - ",
				documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()
			}).Trim();
        }

        private void PreencherJurosMulta(BancoSantanderCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Only the first fine message destined for the remittance is used.
            var multa = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(f.DestinoEnum));
            if (multa != null)
            {
                // The multa's instruction code doubles as the fine type: when it equals
                // TipoMultaEnum.Percentual, the percentage is written, otherwise the fixed amount.
                registroDetalhe1.CodigoMulta = multa.CodigoInstrucao.ToString();
                // The number of days is padded to two digits, so 5 becomes "05".
                registroDetalhe1.DiasAplicarMulta = multa.DiasAplicar.ToString("00");
                // Numbers are formatted in the current culture and then stripped of commas and
                // dots by RemoveCharacter, so 2.5 percent ("2.5000" or "2,5000") becomes "25000"
                // and 1234.50 becomes "123450".
                registroDetalhe1.PercentualMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>()
                                                       ? multa.Percentual.ToString("N4").RemoveCharacter(",.", "")
                                                       : multa.Valor.ToString("N2").RemoveCharacter(",.", "");
            }
            else
            {
                // With no fine message, the code "0" is written and the fine days and amount are
                // left unset.
                registroDetalhe1.CodigoMulta = "0";
            }

            var jurosPorAtraso = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(f.DestinoEnum));

            // Without an interest message, ValorJurosDia keeps the record's default value.
            if (jurosPorAtraso == null) return;

            //JURO TAXAMENSAL, o juro será calculado pelo valor base de 30 dias
            var valorJuro = jurosPorAtraso.CodigoInstrucao.To<int>() == TipoJurosPorAtrasoEnum.TaxaMensal.To<int>() ? decimal.Round(jurosPorAtraso.Valor / 30, 2) : decimal.Round(jurosPorAtraso.Valor, 2);
            registroDetalhe1.ValorJurosDia = valorJuro;
        }

        #endregion

        #region Trailler

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        #endregion

        #region registros

        private BancoSantanderCob400TrailerIxmevik ObterTrailer()
        {
            // The trailer takes the final number, which equals the total record count: a header
            // plus two documents with details 1 and 2 each puts 6 in the trailer.
            return new BancoSantanderCob400TrailerIxmevik
                {
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
                };
        }

        private BancoSantanderCob400HeaderIxmevik ObterRegistroHeaderArquivo()
        {
            // Built first by CrieListaDeRegistros, so its SequencialArquivo is "1". The generation
            // date is the local date at the time the list is built.
            return new BancoSantanderCob400HeaderIxmevik
                {
                    Banco = "637",
                    NomeDoBanco = "BANCO IXMEVIK SA",
                    CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                    LiteralRemessa = "REMESSA",
                    LiteralServico = "COBRANCA",
                    TipoDeServico = ContaCorrenteCobranca.AcaoRemessa,
                    CodigoDeTransmissao = ContaCorrenteCobranca.OutrasInformacoes1,
                    DataGeracao = DateTime.Today,
                    NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                };
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment: starting from zero, the first call returns 1.
            int sequencial = ++SequencialRegistroArquivo;
            return sequencial;
        }

        #endregion

        #region Funcoes

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Used for both the company and the payer: CNPJ maps to "2", CPF to "1", and any other
            // value to "0".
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
