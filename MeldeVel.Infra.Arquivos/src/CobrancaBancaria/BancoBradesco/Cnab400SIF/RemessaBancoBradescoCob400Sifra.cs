/*
 * Builds a CNAB 400 collection remittance file for Bradesco (bank code 237) from the documents of
 * `ContaCorrenteCobranca`. `CrieListaDeRegistros` produces the records in file order: one header,
 * then for each collection document a type 1 detail, an optional type 2 message detail and an
 * optional type 4 invoice detail, and finally one trailer. `CrieEngineDeGeracaoDoArquivo`
 * registers those five record classes with a FileHelpers `MultiRecordEngine`. All records share
 * the `SequencialRegistroArquivo` counter. Each record takes the next number at the moment it is
 * built, so the order of the builder calls fixes the sequence numbers written to the file.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF
{
    public class RemessaBancoBradescoCob400Sifra : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Threshold for `ValorDesconto` in `ObterRegistroDetalhe1`: a discount date is filled only
        /// when the discount is strictly greater than this.
        /// </summary>
        private const int Zero = 0;
        /// <summary>
        /// Running record counter, starting at 0 on a new instance. It is only advanced by
        /// `ObterSequencialRegistroNoArquivo`.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Sifra()
        {
            // Supplies the Bradesco SIF layout object through the inherited `LayoutBancario`
            // property.
            LayoutBancario = new BancoBradescoCob400LayoutSifra();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers every record class that `CrieListaDeRegistros` can emit. An object of any
            // other type in that list would not match a registered layout.
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderSifra),
                typeof(BancoBradescoCob400Detalhe1Sifra),
                typeof(BancoBradescoCob400Detalhe2Sifra),
                typeof(BancoBradescoCob400Detalhe4Sifra),
                typeof(BancoBradescoCob400TrailerSifra));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Records are added in file order and numbered as they are built. Example: a header
            // (1), document A with detail 1 (2) and detail 2 (3), document B with only detail 1
            // (4), then the trailer (5).
            var listaDeRegistros = new List<object>();

            this.AdicioneHeader(listaDeRegistros);
            this.AdicioneRegistros(listaDeRegistros);
            this.AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = this.ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Detail 1 is built first for each document, so its sequence number precedes those of
            // the optional type 2 and type 4 records of the same document.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = this.ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = this.ObterRegistroDetalhe2(documento);

                // A null type 2 record has consumed no sequence number, because the builder
                // returns before numbering. Skipping it leaves no gap.
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe4 = this.ObterRegistroDetalhe4(documento);

                if (registroDetalhe4 != null)
                    listaDeRegistros.Add(registroDetalhe4);
            }
        }

        private BancoBradescoCob400Detalhe4Sifra ObterRegistroDetalhe4(DocumentoCobranca documento)
        {
            // Only the first invoice of the document is reported. Further invoices produce no
            // extra type 4 records.
            var nota = documento.NotasFiscais.FirstOrDefault();

            // Returning before the counter is touched keeps the numbering continuous for documents
            // without invoices.
            if (nota == null) return null;

            var registroDetalhe4 = new BancoBradescoCob400Detalhe4Sifra()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                StatusDaNota = "01",
                TipoDaNota = "01",
                ChaveAcesso = nota.Chave
            };

            return registroDetalhe4;
        }

        private BancoBradescoCob400Detalhe2Sifra ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Types gathered for the message lines besides discount, which is handled separately
            // so that up to three discount texts come first.
            var tiposDeMensagens = new List<TipoMensagemEnum>()
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            // Only messages addressed to the remittance, alone or together with the slip, are
            // written to the file.
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagensDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // No type 2 record and no sequence number are used when the document has no eligible
            // message.
            if (!mensagensDesconto.Any() && !mensagens.Any()) return null;

            var mensagensParaoArquivo = new List<string>();

            // The first, second and third discount messages fill the first slots, in the order
            // they appear in `documento.Mensagens`.
            var mensagemDesconto = mensagensDesconto.FirstOrDefault();
            if (mensagemDesconto != null)
            {
                mensagensParaoArquivo.Add(mensagemDesconto.Descricao.ToUpper().RemoverTagHtml());
            }

            var mensagemDesconto2 = mensagensDesconto.Skip(1).FirstOrDefault();
            if (mensagemDesconto2 != null)
            {
                mensagensParaoArquivo.Add(mensagemDesconto2.Descricao.ToUpper().RemoverTagHtml());
            }

            var mensagemDesconto3 = mensagensDesconto.Skip(2).FirstOrDefault();
            if (mensagemDesconto3 != null)
            {
                mensagensParaoArquivo.Add(mensagemDesconto3.Descricao.ToUpper().RemoverTagHtml());
            }

            // After the discounts, at most one message each is taken, in this order: fine,
            // interest, protest and other. Each text is uppercased and stripped of HTML tags. At
            // most seven texts are collected, so `Mensagem8` is left empty.
            var mensagemDeMulta = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeMulta != null)
            {
                mensagensParaoArquivo.Add(mensagemDeMulta.Descricao.ToUpper().RemoverTagHtml());
            }

            var mensagemJuros = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros != null)
            {
                mensagensParaoArquivo.Add(mensagemJuros.Descricao.ToUpper().RemoverTagHtml());
            }

            var mensagemDeProtesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeProtesto != null)
            {
                mensagensParaoArquivo.Add(mensagemDeProtesto.Descricao.ToUpper().RemoverTagHtml());
            }

            var demaisMensagens = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (demaisMensagens != null)
            {
                mensagensParaoArquivo.Add(demaisMensagens.Descricao.ToUpper().RemoverTagHtml());
            }

            if (!mensagensParaoArquivo.Any()) return null;

            // The sequence number is taken only here, after every early return, so an empty
            // message detail consumes no number.
            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Sifra()
            {
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                Mensagem1 = this.ObterMensagem(mensagensParaoArquivo, 1),
                Mensagem2 = this.ObterMensagem(mensagensParaoArquivo, 2),
                Mensagem3 = this.ObterMensagem(mensagensParaoArquivo, 3),
                Mensagem4 = this.ObterMensagem(mensagensParaoArquivo, 4),
                Mensagem5 = this.ObterMensagem(mensagensParaoArquivo, 5),
                Mensagem6 = this.ObterMensagem(mensagensParaoArquivo, 6),
                Mensagem7 = this.ObterMensagem(mensagensParaoArquivo, 7),
                Mensagem8 = this.ObterMensagem(mensagensParaoArquivo, 8)
            };

            return registroDetalhe2;
        }

        private string ObterMensagem(List<string> mensagens, int indice)
        {
            // `indice` is 1-based. With two texts, `indice` 2 returns `mensagens[1]`, while
            // `indice` 3 gives `2 < 3` and returns an empty string.
            return mensagens.Count < indice ? string.Empty : mensagens[indice - 1];
        }

        private BancoBradescoCob400Detalhe1Sifra ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Several values set in this initializer are then overwritten by `PreencherDesconto1`,
            // `PreencherJuros` and `PreencherProtesto`, which run afterwards.
            var registroDetalhe = new BancoBradescoCob400Detalhe1Sifra
            {
                CodigoDoBanco = "237",
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                Aceite = documento.Aceito,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = this.ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = Convert
                    .ToString(documento.NumeroDocumento)
                    .RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > Zero ?
                    documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                TelefoneSacado = documento.Sacado.Telefone,
                Uf = documento.Sacado.Uf?.ToUpper(),
                Cidade = documento.Sacado.Cidade?.NoAccents()
                    ?.ToUpper(),
                NumeroNotaFiscal = documento.NotasFiscais?.FirstOrDefault()?.Numero ?? documento.NumeroDocumento.Split(' ')[0],                
            };

            // Order matters: the discount, interest and protest messages override the document's
            // own values set above.
            this.PreencherDesconto1(registroDetalhe, documento);
            this.PreencherJuros(registroDetalhe, documento);
            this.PreencherProtesto(registroDetalhe, documento);

            return registroDetalhe;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // For a new entry (action `"01"`) where the bank issues the slip or generates the
            // number, `"0"` is sent. Any other case sends the document's own number without
            // symbols.
            return (documento.BancoEmiteBoleto ||
                documento.BancoGeraNossoNumero) &&
                ContaCorrenteCobranca.AcaoRemessa == "01" ?
                0.ToString() :
                documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Sifra registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only the first qualifying discount message sets the type 1 fields, even when up to
            // three discount texts go to the type 2 record.
            var mensagem = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagem == null) return;

            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Sifra registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            // Protest replaces both instruction codes. Instruction 2 becomes the day count padded
            // to two digits: `DiasAplicar` 5 gives `"05"`.
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Sifra registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemJuros == null) return;

            // Replaces the document's `JurosPorDia` with the value of the first qualifying
            // interest message.
            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Produces `TIPO RUA, NUMERO - COMPLEMENTO,BAIRRO`, with null parts left empty.
            // Example: `"RUA"`, `"FLORES"`, `"10"`, no complement and `"CENTRO"` give `"RUA
            // FLORES, 10 - ,CENTRO"`.
            string enderecoCompletoSacado = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                                            $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}, " +
                                            $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                                            $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}," +
                                            $"{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";

            // Removes the leading space left when the address type is null, and any trailing
            // spaces.
            enderecoCompletoSacado = enderecoCompletoSacado.Trim();

            enderecoCompletoSacado = enderecoCompletoSacado.TrimStart(Array.Empty<char>());

            return enderecoCompletoSacado;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // Only the text before the first hyphen is used, so the agency check digit is dropped.
            // `"1234-5"` becomes `"1234"`, then `"01234"`.
            string agencia = this.ContaCorrenteCobranca
                .ContaCedente.NumeroDaAgencia
                .Split('-')[0];

            agencia = agencia.PadLeft(5, '0');

            string carteira = this.ContaCorrenteCobranca.Carteira.Codigo
                .PadLeft(3, '0');

            // Left as null when the cedent account number is null. Interpolation then writes
            // nothing for it unless the document supplies its own account.
            string conta = this.ContaCorrenteCobranca
                .ContaCedente.NumeroDaConta?
                .NoSimbols()
                .PadLeft(7, '0');

            string digitoDaConta = this.ContaCorrenteCobranca
                .ContaCedente.DigitoVerificadorDaConta?
                .NoSimbols();

            // When the document carries its own account, its agency and account replace the ones
            // from the collection account. The account is padded to 7 digits.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ?
                    documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    // The text after the first hyphen becomes the account digit. `"98765-4"` gives
                    // account `"0098765"` and digit `"4"`. Without a hyphen the digit stays empty.
                    var ContaECodigoDoBanco = documento.ContaCedente.Split('-');

                    digitoDaConta = string.Empty;
                    conta = ContaECodigoDoBanco[0].PadLeft(7, '0');

                    if (ContaECodigoDoBanco.Length > decimal.One)
                    {
                        digitoDaConta = ContaECodigoDoBanco[1];
                    }

                }
            }

            // Layout: `"0"` + carteira (3) + agencia (5) + conta (7) + digito. Carteira `"9"`,
            // agency `"1234-5"`, account `"12345"` and digit `"6"` give `"00090123400123456"`, 17
            // characters.
            string identificacaoEmpresaNoBanco = $"0{carteira}{agencia}{conta}{digitoDaConta}";

            return identificacaoEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registrotrailler = this.ObterTrailer();

            listaDeRegistros.Add(registrotrailler);
        }

        private BancoBradescoCob400TrailerSifra ObterTrailer()
        {
            // Built after all details, so its sequence number equals the total number of records,
            // the trailer included.
            var trailler = new BancoBradescoCob400TrailerSifra()
            {
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailler;
        }

        private BancoBradescoCob400HeaderSifra ObterRegistroHeaderArquivo()
        {
            // Built first, so the header takes sequence number 1 on a fresh instance.
            var registro = new BancoBradescoCob400HeaderSifra
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return registro;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // The pre-increment returns the updated value, so the first record gets 1. The value
            // is not reset within this class.
            return ++this.SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Maps CPF to `"1"` and CNPJ to `"2"`, with `"0"` for any other value. The caller
            // converts the result to an integer.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";

                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                default:
                    return "0";
            }
        }
    }
}
