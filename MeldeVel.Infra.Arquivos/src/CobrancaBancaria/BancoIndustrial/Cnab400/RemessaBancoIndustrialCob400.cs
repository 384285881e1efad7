/*
 * Builds the records of a collection remittance file for bank code 604 as FileHelpers record
 * objects. Two overrides supply a MultiRecordEngine for the record types and the ordered list of
 * records for it. The list holds a header, then for each collection document a detail-1 record and
 * an optional detail-4 record with up to three invoices, then a trailer. Detail-1 is first filled
 * from the document and then adjusted by its messages for discount, fine, interest and protest.
 * Each record takes its sequence number from one instance counter as it is built, so the build
 * order sets the numbering.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400
{
    public class RemessaBancoIndustrialCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Last sequence number handed out. It starts at 0 and only
        /// ObterSequencialRegistroNoArquivo raises it, so the first record built gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoIndustrialCob400()
        {
            this.LayoutBancario = new BancoIndustrialCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Each object placed in the record list must be of one of these types for the engine
            // to write it.
            return new MultiRecordEngine(
                typeof(BancoIndustrialCob400Header),
                typeof(BancoIndustrialCob400Detalhe1),
                typeof(BancoIndustrialCob400Detalhe2),
                typeof(BancoIndustrialCob400Detalhe4),
                typeof(BancoIndustrialCob400Trailer)
            );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();
            // The order of these calls matters because each record claims the next sequence number
            // when it is built. Example: two documents, only the first with invoices, give header
            // 1, detail-1 2, detail-4 3, detail-1 4, trailer 5.
            this.AdicioneHeader(listaDeRegistros);
            this.AdicioneRegistros(listaDeRegistros);
            this.AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoIndustrialCob400Header header = this.ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Documents are written in the order the account lists them, and each detail-4 comes
            // right after its own detail-1.
            foreach (DocumentoCobranca documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoIndustrialCob400Detalhe1 registroDetalhe1 = this.ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Null means the document has no invoices, so no record is added and no sequence
                // number is used.
                BancoIndustrialCob400Detalhe4 registroDetalhe4NotaFiscal = this.ObterRegistroDeltalhe4NotaFiscal(documento);
                if (registroDetalhe4NotaFiscal != null)
                {
                    listaDeRegistros.Add(registroDetalhe4NotaFiscal);
                }
            }
        }

        /// <summary>
        /// Fills slots 1 to 3 from the invoices in enumeration order and stops at the first missing
        /// one, so invoices beyond the third are not written. The sequence number is claimed only
        /// once at least one invoice exists.
        /// </summary>
        private BancoIndustrialCob400Detalhe4 ObterRegistroDeltalhe4NotaFiscal(DocumentoCobranca documento)
        {
            INotaFiscal primeiraNota = documento.NotasFiscais.FirstOrDefault();

            if (primeiraNota == null)
                return null;

            BancoIndustrialCob400Detalhe4 registroDetalhe4 = new BancoIndustrialCob400Detalhe4
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NotaFiscal1 = primeiraNota.Numero,
                ValorNota1 = primeiraNota.ValorNota,
                DataEmissao1 = primeiraNota.DataEmissao.ToString("ddMMyyyy"),
                ChaveAcesso1 = primeiraNota.Chave
            };

            // Each Skip(n).FirstOrDefault enumerates NotasFiscais again. Slots with no invoice
            // keep the record type's defaults, and emission dates are written as eight digits,
            // day-month-year.
            INotaFiscal segundaNota = documento.NotasFiscais.Skip(1).FirstOrDefault();
            if (segundaNota == null)
                return registroDetalhe4;

            registroDetalhe4.NotaFiscal2 = segundaNota.Numero;
            registroDetalhe4.ValorNota2 = segundaNota.ValorNota;
            registroDetalhe4.DataEmissao2 = segundaNota.DataEmissao.ToString("ddMMyyyy");
            registroDetalhe4.ChaveAcesso2 = segundaNota.Chave;

            INotaFiscal terceiraNota = documento.NotasFiscais.Skip(2).FirstOrDefault();
            if (terceiraNota == null)
                return registroDetalhe4;

            registroDetalhe4.NotaFiscal3 = terceiraNota.Numero;
            registroDetalhe4.ValorNota3 = terceiraNota.ValorNota;
            registroDetalhe4.DataEmissao3 = terceiraNota.DataEmissao.ToString("ddMMyyyy");
            registroDetalhe4.ChaveAcesso3 = terceiraNota.Chave;

            return registroDetalhe4;
        }

        /// <summary>
        /// Builds the record only when a fine, interest, protest or other message is meant for the
        /// remittance. It takes a sequence number only in that case. Each message slot holds the
        /// first matching message of its type, with accents and HTML tags removed and the text
        /// upper-cased.
        /// </summary>
        private BancoIndustrialCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            List<IMensagem> mensagensExistentes = documento.Mensagens
                .Where(
                    x => tiposDeMensagens.Contains(x.TipoEnum) &&
                    destinoMensagenm.Contains(x.DestinoEnum)
                ).ToList();

            if (!mensagensExistentes.Any())
                return null;

            var registroDetalhe2 = new BancoIndustrialCob400Detalhe2()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            IMensagem multa = mensagensExistentes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa != null)
            {
                // Mensagem1 to Mensagem4 are tied to fine, interest, protest and other messages,
                // in that order. A type with no message leaves its slot unset.
                registroDetalhe2.Mensagem1 = multa.Descricao.RemoverAcentos().ToUpper().RemoverTagHtml();
            }

            IMensagem juros = mensagensExistentes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros != null)
            {
                registroDetalhe2.Mensagem2 = juros.Descricao.RemoverAcentos().ToUpper().RemoverTagHtml();
            }

            IMensagem protesto = mensagensExistentes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto != null)
            {
                registroDetalhe2.Mensagem3 = protesto.Descricao.RemoverAcentos().ToUpper().RemoverTagHtml();
            }

            IMensagem outros = mensagensExistentes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (outros != null)
            {
                registroDetalhe2.Mensagem4 = outros.Descricao.RemoverAcentos().ToUpper().RemoverTagHtml();
            }

            return registroDetalhe2;
        }

        private BancoIndustrialCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Discount, interest and instruction values set here can be overwritten by the
            // Preencher calls below. SequencialArquivo is claimed inside this initializer, so
            // detail-1 takes its number before any detail-4 of the same document.
            var registroDetalhe1 = new BancoIndustrialCob400Detalhe1
            {
                Convenio = documento.CodigoConvenio,
                TipoDeInscricao = this.ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroDeInscricaoDaEmpresa = documento.Cedente.CnpjCpf?.RemoverAcentos().RemoveCharacter("_", "").RemovaSimbolos(),
                Aceite = documento.Aceito,
                CodigoOcorrencia = this.ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = this.ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = this.ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.RemoverAcentos().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.RemoverAcentos().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.RemoverAcentos().NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.RemoverAcentos().NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.RemoverAcentos().EmMaisculo(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                Carteira = this.ContaCorrenteCobranca.OutrasInformacoes2,
                CodigoDoBanco = "604",
                Moeda = this.ObterMoedaBancoIndustrial(documento.Moeda)
            };

            // These run after the initializer and override it where a matching remittance message
            // exists. A discount message replaces the due-date discount, and an interest message
            // replaces JurosPorDia. PreencherProtesto reads the instruction codes already copied
            // from the document, so it must run after the initializer.
            this.PreencherDesconto1(registroDetalhe1, documento);
            this.PreencherMulta(registroDetalhe1, documento);
            this.PreencherJuros(registroDetalhe1, documento);
            this.PreencherProtesto(registroDetalhe1, documento);
            this.PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterMoedaBancoIndustrial(string moeda)
        {
            // The currency code is parsed as an integer, so leading zeros do not matter: "08" and
            // "8" both give "5". Any code not listed gives "0".
            switch (moeda.To<int>())
            {
                case 02:
                    return "2";
                case 08:
                    return "5";
                case 05:
                    return "3";
                case 15:
                    return "6";
                default:
                    return "0";
            }
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // When the bank issues the boleto or generates the number and the account's action
            // code is "01", the number is sent as "0". Otherwise the document's own number, with
            // symbols stripped, is sent.
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && this.ContaCorrenteCobranca.AcaoRemessa == "01")
            {
                return 0.ToString();
            }

            return documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoIndustrialCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only messages meant for the remittance, alone or with the boleto, count. The first
            // discount message replaces both the limit date and the value taken from
            // ValorDesconto, even when ValorDesconto was zero. Its date is written as six digits,
            // day-month-year.
            IMensagem desconto1 = documento.Mensagens
                .FirstOrDefault(
                    m => m.TipoEnum == TipoMensagemEnum.Desconto &&
                    destinoMensagenm.Contains(m.DestinoEnum)
                );

            if (desconto1 == null)
                return;

            registroDetalhe1.DataLimiteDesconto = desconto1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto1.Valor;
        }

        private void PreencherProtesto(BancoIndustrialCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            List<string> codigoTipoDeProtesto = new List<string>() { "94" };

            IMensagem protesto = documento.Mensagens.FirstOrDefault(
                x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum)
            );

            if (protesto != null)
            {
                // Code "94" goes into the first free instruction slot: Instrucao1 if it is empty,
                // otherwise Instrucao2 if that is empty and Instrucao1 is not already "94". If
                // both slots are taken, no code is added but the days are still set.
                if (string.IsNullOrEmpty(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao1 = "94";
                }
                else if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2) && !codigoTipoDeProtesto.Contains(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao2 = "94";
                }

                // DiasAplicar is padded to at least two digits, so 5 becomes "05".
                registroDetalhe1.DiasParaProtesto = protesto.DiasAplicar.ToString("00");
            }
        }

        private void PreencherJuros(BancoIndustrialCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            IMensagem juros = documento.Mensagens.FirstOrDefault(
                x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum)
            );

            if (juros == null)
                return;

            // Replaces the JurosPorDia value set in the initializer. Without a matching message,
            // that value stays.
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        private void PreencherSacadorAvalista(BancoIndustrialCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // With no guarantor, or a guarantor with no name, the field keeps its default. The
            // name is only upper-cased, unlike the payer fields, which also have accents removed.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            registroDetalhe1.SacadorAvalistaEComplemento = documento.SacadorAvalista?.Nome?.ToUpper();
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Parts are joined with fixed separators, and Trim removes only whitespace, so a
            // missing part keeps its separator. A null complement turns "AV", "RUA X", "10" into
            // "AV RUA X, 10 -". A null type with complement "APTO 2" gives "RUA X, 10 - APTO 2".
            var enderecoCompleto =
                ($"{documento.Sacado?.TipoDeEndereco?.RemoverAcentos().ToUpper()}" +
                $" " +
                $"{documento.Sacado?.Endereco?.RemoverAcentos().ToUpper()}" +
                $", " +
                $"{documento.Sacado?.NumeroDoEndereco?.RemoverAcentos().ToUpper()}" +
                $" - " +
                $"{documento.Sacado?.ComplementoDoEndereco?.RemoverAcentos().ToUpper()}").Trim();

            //Remover espaços vazios da extremidade esquerda
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        private void PreencherMulta(BancoIndustrialCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            IMensagem multa = documento.Mensagens.FirstOrDefault(
                x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum)
            );

            // With no fine message, the code is TipoMultaEnum.NaoTemMulta as a number string, and
            // the percent and days fields are left unset.
            if (multa == null)
            {
                registroDetalhe1.CodigoMulta = TipoMultaEnum.NaoTemMulta.To<int>().ToString();
            }
            else
            {
                registroDetalhe1.CodigoMulta = multa.CodigoInstrucao;
                // When the message's instruction code equals TipoMultaEnum.Percentual, Percentual
                // is written with four decimals, otherwise Valor with two. The N format uses the
                // current culture and adds group separators before NoSimbols runs, so 1234.5 with
                // two decimals is "1,234.50" under an English culture.
                registroDetalhe1.PercentualMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? multa.Percentual.ToString("N4").NoSimbols() : multa.Valor.ToString("N2").NoSimbols();
                registroDetalhe1.DiasAplicarMulta = multa.DiasAplicar.ToString("00");
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoIndustrialCob400Trailer trailler = this.ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private BancoIndustrialCob400Trailer ObterTrailer()
        {
            var trailer = new BancoIndustrialCob400Trailer()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        private BancoIndustrialCob400Header ObterRegistroHeaderArquivo()
        {
            // DataGeracao is DateTime.Today, the local date when the header is built. The header
            // is built first, so it takes sequence number 1 on a fresh instance.
            return new BancoIndustrialCob400Header()
            {
                Banco = "604",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BCO INDUSTRIAL",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment returns the new value, so successive calls yield 1, 2, 3 and so on.
            // Each record builder calls this once, so every call uses up one number in the file.
            return ++this.SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Cnpj gives "2", Cpf "1", and any other value "0". The payer field converts this same
            // string to an int.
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
    }
}
