/*
 * Builds a Banco C6 CNAB400 remittance file from ContaCorrenteCobranca: one header, then one
 * detail record per billing document, then a trailer. The engine from CrieEngineDeGeracaoDoArquivo
 * writes these record objects in list order. For each document the detail class is chosen first:
 * the NF-e variant when an invoice record is requested, the optional-discount variant when
 * discount 2 or 3 exists, and the plain record otherwise. Shared fields are then filled on the
 * base type, and the Preencher methods overwrite the defaults with values from remittance-bound
 * messages. A per-instance counter numbers every record, so the header has to be built before the
 * details and the trailer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400
{
    public class RemessaBancoC6Cob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Wallet code compared as a string ("20") to decide whether the bank code goes into the
        /// detail record.
        /// </summary>
        private const int NumeroVinte = 20;
        /// <summary>
        /// Message codes that mark the second and third discounts; code 1 is the main discount.
        /// </summary>
        private const int CodigoDesconto2 = 2;
        private const int CodigoDesconto3 = 3;

        public RemessaBancoC6Cob400()
        {
            LayoutBancario = new BancoC6Cob400Layout();
        }

        /// <summary>
        /// Last sequence number handed out. It starts at zero on a new instance and only
        /// ObterSequencialRegistroNoArquivo advances it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record class placed in the list must be registered here, or the engine cannot
            // match the object to a layout.
            return new MultiRecordEngine
            (
                typeof(BancoC6Cob400Header),
                typeof(BancoC6Cob400Detalhe1),
                typeof(BancoC6Cob400Detalhe1444),
                typeof(BancoC6Cob400Detalhe1Opcional),
                typeof(BancoC6Cob400Detalhe2),
                typeof(BancoC6Cob400Trailer)
            );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // Order matters: each step takes the next sequence number, so the header gets 1,
            // details get 2 through n+1 and the trailer gets n+2.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerRegistro = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerRegistro);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // With no documents the file holds only the header (1) and the trailer (2).
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe);
            }
        }

        private BancoC6Cob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoC6Cob400Detalhe1();

            // The NF-e variant takes precedence. A document that also has discounts 2 or 3 gets
            // the 1444 record, and those discounts are not written.
            if (documento.GerarRegistroNotaFiscalNaRemessa)
            {
                registroDetalhe1 = new BancoC6Cob400Detalhe1444 {ChaveNfe = ObterChaveNfeSeNecessario(documento)};
            }
            else if (PossuiDescontosOpcionais(documento))
            {
                registroDetalhe1 = new BancoC6Cob400Detalhe1Opcional();
                // The cast matches the instance created on the line above.
                PreencherDescontosOpcionais((BancoC6Cob400Detalhe1Opcional) registroDetalhe1, documento);
            }

            // From here on, fields are set on the base type, whichever subclass was chosen.
            registroDetalhe1.TipoDeInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao);
            registroDetalhe1.InscricaoDaEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols();
            registroDetalhe1.ContaDeCobranca = documento.CodigoConvenio;
            // Filled only for wallet "20", and null for any other wallet.
            registroDetalhe1.CodigoDoBanco = ObterCodigoDoBanco(documento);
            registroDetalhe1.Aceite = documento.Aceito;
            registroDetalhe1.CodigoDaCarteira = documento.Carteira;
            registroDetalhe1.Ocorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;
            // When the bank issues the boleto, the nosso número is sent as "0" instead of the
            // document's own number.
            registroDetalhe1.NossoNumero = documento.BancoEmiteBoleto ? 0.ToString() : documento.NossoNumero.NoSimbols();
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento);
            registroDetalhe1.Bairro = documento.Sacado.BairroDoFavorecido;
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            registroDetalhe1.Cidade = documento.Sacado.Cidade;
            registroDetalhe1.Uf = documento.Sacado.Uf.NoSimbols();
            // Default discount deadline is the due date as six digits (day, month, year), or empty
            // when there is no discount value. A code-1 discount message later replaces both this
            // and ValorDesconto.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            // Takes the next sequence number, so detail numbers follow the header's in document
            // order.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            // Default only: PreencherJuros replaces it when a remittance-bound interest message
            // exists.
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;
            // These run after the base fields so their message-derived values overwrite the
            // defaults set above.
            PreencherDescontos(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Key of the first invoice, or an empty string when the list is null or empty.
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        /// <summary>
        /// Keeps discount messages aimed at the remittance (Remessa or BoletoERemessa). Messages
        /// meant only for the boleto are left out.
        /// </summary>
        private List<IMensagem> ObterMensagemDescontos(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> {TipoMensagemEnum.Desconto};
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };
            return documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();
        }

        /// <summary>
        /// True when discount 2 or discount 3 exists; either one switches to the optional record.
        /// </summary>
        private bool PossuiDescontosOpcionais(DocumentoCobranca documento)
        {
            var descontos = ObterMensagemDescontos(documento);
            if (descontos.Count() == 0)
                return false;
            var outrosDescontos = descontos
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1)
                .OrderBy(x => x.Codigo)
                .ToList();
            // Only codes 2 and 3 count: a document whose only extra discount has code 4 or higher
            // stays on the plain record.
            if (!outrosDescontos.Where(x => x.Codigo == CodigoDesconto2).Any() &&
                !outrosDescontos.Where(x => x.Codigo == CodigoDesconto3).Any())
                return false;
            return true;
        }

        /// <summary>
        /// Only the code-1 discount is written here, with its own date rather than the due date
        /// used as the default.
        /// </summary>
        private void PreencherDescontos(BancoC6Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var descontos = ObterMensagemDescontos(documento);
            if (descontos.Count() == 0) return;
            var desconto = descontos.FirstOrDefault(x => x.Codigo == 1);
            if (desconto != null && desconto.Codigo > 0)
            {
                registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDesconto = desconto.Valor;
            }
        }

        /// <summary>
        /// Codes 2 and 3 go to their own fields. Values pass through ToString("N2"), which gives
        /// two decimals with the current culture's separators (1234.5 gives "1,234.50" under
        /// en-US), and then NoSimbols.
        /// </summary>
        private void PreencherDescontosOpcionais(BancoC6Cob400Detalhe1Opcional registroDetalhe1, DocumentoCobranca documento)
        {
            var descontos = ObterMensagemDescontos(documento);
            var outrosDescontos = descontos
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1)
                .OrderBy(x => x.Codigo).ToList();

            // With no discount above code 1, the optional fields stay unset.
            if (!outrosDescontos.Any()) return;

            var desconto2 = outrosDescontos.FirstOrDefault(x => x.Codigo == CodigoDesconto2);
            if (desconto2 != null && desconto2.Codigo > 0)
            {
                registroDetalhe1.DataDoDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDoDesconto2 = desconto2.Valor.ToString("N2").NoSimbols();
            }

            var desconto3 = outrosDescontos.FirstOrDefault(x => x.Codigo == CodigoDesconto3);
            if (desconto3 != null && desconto3.Codigo > 0)
            {
                registroDetalhe1.DataDoDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDoDesconto3 = desconto3.Valor.ToString("N2").NoSimbols();
            }
        }

        private void PreencherProtesto(BancoC6Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };
            // Uses the first protest message aimed at the remittance; any later ones are ignored.
            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum) );
            if (protesto == null) return;
            // Formatted with at least two digits: 5 gives "05", and 120 stays "120" because the
            // format pads but does not cut.
            registroDetalhe1.DiasParaCartorio = protesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoC6Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros == null) return;

            // Overrides the JurosPorDia default set earlier and adds the interest start date.
            registroDetalhe1.ValorJurosDia = juros.Valor;
            registroDetalhe1.DataJuros = juros.Data.ToString("ddMMyy");
        }

        private void PreencherSacadorAvalista(BancoC6Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is written when there is no guarantor or the guarantor has no name.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            var cnpjPreenchido = documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim();
            // The document number is left-padded with zeros to 15 characters: 11 digits such as
            // 12345678909 become 000012345678909. An empty or blank number becomes 15 zeros. A
            // longer value is not cut.
            var cnpj = string.IsNullOrEmpty(cnpjPreenchido)
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
            var mensagem = cnpj;
            // The name follows the padded number directly, with no separator.
            mensagem += documento.SacadorAvalista?.Nome ?? " ";
            registroDetalhe1.SacadorMensagemCodigoCmc7 = mensagem;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Pieces are joined as type, space, street, ", ", number, " - ", complement, ",",
            // district. A null piece adds nothing but its separators remain, so "RUA", "A", "10",
            // null, "CENTRO" gives "RUA A, 10 - ,CENTRO".
            var endereco = string.Concat(new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents(),
                ",",
                documento.Sacado.BairroDoFavorecido?.NoAccents()
            }).Trim().TrimStart();
            return endereco;
        }

        private void PreencherMulta(BancoC6Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var semMultaCodigo = 0.ToString();
            var percentualMultaCodigo = "2";
            // Type "0" (no fine) is the default and stays when no remittance-bound fine message
            // exists.
            registroDetalhe1.TipoMulta = semMultaCodigo;

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };
            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum) );
            if (multa == null) return;

            // A fine message switches to type "2" (percentage). The percentage is written with no
            // decimal places, so a fractional rate is rounded.
            registroDetalhe1.TipoMulta = percentualMultaCodigo;
            registroDetalhe1.PercentualMulta = multa.Percentual.ToString("N0");
            registroDetalhe1.DataDaMulta = multa.Data.ToString("ddMMyy");
        }

        private string ObterCodigoDoBanco(DocumentoCobranca documento)
        {
            if (documento.Carteira != NumeroVinte.ToString())
                return null;
            return ContaCorrenteCobranca.Banco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        private BancoC6Cob400Trailer ObterTrailer()
        {
            // Takes the last sequence number: with three documents the header is 1, the details
            // are 2 to 4 and the trailer is 5.
            var trailer = new BancoC6Cob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailer;
        }

        private BancoC6Cob400Header ObterRegistroHeaderArquivo()
        {
            // Built first, so on a new instance its sequence number is 1; the generation date is
            // the current day.
            var registroHeaderDeArquivo = new BancoC6Cob400Header
            {
                Banco = "336",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = ContaCorrenteCobranca.AcaoRemessa,
                Convenio = ContaCorrenteCobranca.CodigoConvenio,
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                ContaCobrancaDireta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta
            };

            return registroHeaderDeArquivo;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments the shared counter before returning, so every record gets a distinct
            // number.
            var sequencialDoRegistroAtual = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencialDoRegistroAtual;
            return sequencialDoRegistroAtual;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Maps the generic inscription type to the bank's codes. Anything other than CNPJ or
            // CPF becomes "0". The detail record stores this string for the company and converts
            // it to int for the payer.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return TipoInscriacaoBancoC6.Cnpj;
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return TipoInscriacaoBancoC6.Cpf;
                default:
                    return TipoInscriacaoBancoC6.NaoInformado;
            }
        }
    }
}
