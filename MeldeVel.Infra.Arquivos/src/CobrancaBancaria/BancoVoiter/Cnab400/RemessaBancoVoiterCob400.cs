/*
 * Builds a CNAB 400 remittance file for BancoVoiter through two overrides: one supplies a
 * FileHelpers MultiRecordEngine that knows the four record types, and the other supplies the
 * ordered list of record objects to write. The list holds a header, then for each collection
 * document a Detalhe1 record and, when there are messages to send, a Detalhe2 record, and finally
 * a trailer. Every record builder draws its sequence number from the one counter
 * SequencialRegistroArquivo. The order in which the records are built therefore fixes their
 * numbers in the file.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400
{
    public class RemessaBancoVoiterCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Shared running record number, starting at 0 on a new instance;
        /// ObterSequencialRegistroNoArquivo pre-increments it, so the first record built gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        public RemessaBancoVoiterCob400()
        {
            this.LayoutBancario = new BancoVoiterCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
                typeof(BancoVoiterCob400Header)
                , typeof(BancoVoiterCob400Detalhe1)
                , typeof(BancoVoiterCob400Detalhe2)
                , typeof(BancoVoiterCob400Trailer)
                );

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The call order sets the numbering: the header takes 1, each Detalhe2 takes the
            // number right after its Detalhe1, and the trailer takes the last. Example: two
            // documents, only the first with messages, gives header 1, D1 2, D2 3, D1 4, trailer
            // 5.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = this.ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var detalhe1 = this.ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(detalhe1);

                // A Detalhe2 that comes back null has not touched the counter, because
                // ObterRegistroDetalhe2 returns null before numbering, so the sequence has no gap.
                var detalhe2 = this.ObterRegistroDetalhe2(documento);
                if (detalhe2 != null)
                    listaDeRegistros.Add(detalhe2);

            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var gerarTrailler = this.ObterTrailer();
            listaDeRegistros.Add(gerarTrailler);
        }

        private BancoVoiterCob400Header ObterRegistroHeaderArquivo()
        {
            // The convention code comes from the account's OutrasInformacoes1, and the company
            // name is written without accents and in upper case; DataGeracao is the local date
            // when the file is generated.
            var headerArquivo = new BancoVoiterCob400Header()
            {
                CodigoConvenio = this.ContaCorrenteCobranca.OutrasInformacoes1,
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                DataGeracao = DateTime.Today,

                SequencialArquivo = this.ObterSequencialRegistroNoArquivo()
            };

            return headerArquivo;
        }

        private BancoVoiterCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // A discount deadline is sent only when ValorDesconto is above zero, as the due date
            // in ddMMyy text; otherwise it stays null. The protest term is the DiasProtesto number
            // as text, or an empty string when it is zero or less. SequencialArquivo is taken
            // inside this initializer, so building this record consumes one number.
            var detalhe1 = new BancoVoiterCob400Detalhe1()
            {
                InscricaoDaEmpresa = documento.Cedente.CnpjCpf.NoSimbols(),
                CodigoConvenio = this.ContaCorrenteCobranca.OutrasInformacoes1,
                NossoNumero = this.ObterNossoNumero(documento),
                CodigoCarteira = this.ContaCorrenteCobranca.Carteira.Codigo,
                TipoDeCarteira = this.ContaCorrenteCobranca.OutrasInformacoes2,
                CodigoOcorrencia = this.ContaCorrenteCobranca.AcaoRemessa,
                SeuNumero = documento.NumeroControle,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                Especie = documento.TipoDocumento,
                Aceite = documento.Aceito,
                DataEmissao = documento.DataDocumento,
                CodigoInstrucao1 = documento.CodigoInstrucao1,
                CodigoInstrucao2 = documento.CodigoInstrucao2,

                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : null,
                ValorDesconto = documento.ValorDesconto,
                ValorAbatimento = documento.ValorAbatimento,

                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                EnderecoPagador = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep,
                UfPagador = documento.Sacado.Uf,
                CidadePagador = documento.Sacado.Cidade,

                NomeSacadorAvalista = documento.SacadorAvalista.Nome,
                PrazoProtesto = documento.DiasProtesto > decimal.Zero ? documento.DiasProtesto.ToString() : string.Empty,

                SequencialArquivo = this.ObterSequencialRegistroNoArquivo()
            };

            // Runs after the record is built, so an interest message can set the per-day late
            // value without affecting numbering.
            this.PreencherJuros(detalhe1, documento);

            return detalhe1;
        }


        /// <summary>
        /// Returns null when the bank prints the slip itself or when no fine, interest, protest or
        /// other message is meant for the remittance; the caller then writes no record.
        /// </summary>
        private object ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            if (documento.BancoEmiteBoleto)
                return null;

            var tipoDeMensagens = new List<TipoMensagemEnum>()
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            var destinoMensagem = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only fine, interest, protest and other messages pass this filter; the first "other"
            // one fills Mensagem4 further down.
            var mensagens = documento.Mensagens.Where(x => tipoDeMensagens.Contains(x.TipoEnum)
                                                      && destinoMensagem.Contains(x.DestinoEnum)).ToList();

            if (!mensagens.Any())
                return null;

            // The counter is only advanced here, after both null returns have been passed.
            var detalheMensagemRegistro5 = new BancoVoiterCob400Detalhe2()
            {
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo()
            };

            // Each of the four message slots takes only the first message of its type, and any
            // further ones of that type are dropped. The text is uppercased, HTML tags are
            // stripped, and accents and symbols are removed before storing.
            var msg1 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagem.Contains(x.DestinoEnum));
            if (msg1 != null)
                detalheMensagemRegistro5.Mensagem1 = msg1.Descricao.ToUpper().RemoverTagHtml().NoAccents().NoSimbols();

            var msg2 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagem.Contains(x.DestinoEnum));
            if (msg2 != null)
                detalheMensagemRegistro5.Mensagem2 = msg2.Descricao.ToUpper().RemoverTagHtml().NoAccents().NoSimbols();


            var msg3 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagem.Contains(x.DestinoEnum));
            if (msg3 != null)
                detalheMensagemRegistro5.Mensagem3 = msg3.Descricao.ToUpper().RemoverTagHtml().NoAccents().NoSimbols();

            var msg4 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagem.Contains(x.DestinoEnum));
            if (msg4 != null)
                detalheMensagemRegistro5.Mensagem4 = msg4.Descricao.ToUpper().RemoverTagHtml().NoAccents().NoSimbols();

            return detalheMensagemRegistro5;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Joins address type, street, number, complement and district with spaces and a " - "
            // before the complement; a missing part leaves only its separators. Example: all parts
            // null gives "   -  ", which trims to "-".
            var valor = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                        $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()} " +
                        $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                        $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()} " +
                        $"{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";

            valor = valor.Trim();
            valor = valor.TrimStart();

            return valor;
        }

        /// <summary>
        /// Passes the document's NossoNumero through unchanged.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return documento.NossoNumero;
        }

        private void PreencherJuros(BancoVoiterCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Uses the first interest message meant for the remittance (BoletoERemessa or
            // Remessa); when there is none, ValorPorDiaAtraso keeps its default.
            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros == null)
                return;

            registroDetalhe1.ValorPorDiaAtraso = mensagemJuros.Valor;
        }

        private BancoVoiterCob400Trailer ObterTrailer()
        {
            // The trailer's sequence number is converted to a string, unlike the int used by the
            // other records.
            var trailer = new BancoVoiterCob400Trailer()
            {
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment: the counter is raised first and the new value is returned.
            return ++this.SequencialRegistroArquivo;
        }
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Maps the payer's registration type to the file code: Cnpj gives "2", Cpf gives "1",
            // and any other value gives "0".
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
