/*
 * Builds a remittance file for the account in ContaCorrenteCobranca as an ordered list of records:
 * a header, one detail per collection document, and a trailer, which the MultiRecordEngine then
 * writes out. Every record draws its line number from the shared counter
 * SequencialRegistroArquivo, so the header, details and trailer must be built in that order for
 * the numbers to come out 1, 2 and onward. Each detail gets its company identification, nosso
 * número, address, discount and interest from small helper methods that read the document and the
 * account.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;

  using FileHelpers;

  using MeldeVel.Infra.Arquivos.Arquivos;
  using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros;
  using MeldeVel.Infra.Arquivos.NotasFiscais;
  using MeldeVel.Infra.Tipos.Extensoes;

  public class RemessaBancoBradescoCob400Prem : BaseGerarArquivoRemessaCobranca
  {
    /// <summary>
    /// Sent as the nosso número when the bank assigns the number itself; see ObterNossoNumero.
    /// </summary>
    private const int Zero = 0;

    /// <summary>
    /// Holds the last line number handed out; only ObterSequencialRegistroNoArquivo changes it.
    /// </summary>
    private int SequencialRegistroArquivo { get; set; }

    public RemessaBancoBradescoCob400Prem()
    {
      this.LayoutBancario = new BancoBradescoCob400LayoutPrem();
    }

    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
      // Lists the Cob444 detail type too, so that details created with an invoice key can be
      // written along with the plain ones.
      return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderPrem), typeof(BancoBradescoCob400Detalhe1Prem), typeof(BancoBradescoCob444Detalhe1Prem), typeof(BancoBradescoCob400TrailerPrem));
    }

    protected override IEnumerable CrieListaDeRegistros()
    {
      var listaDeRegistros = new List<object>();
      // The order of these calls fixes the line numbers: with three documents the header is 1, the
      // details are 2 to 4 and the trailer is 5.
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
      // Adds one detail per document, in the order the collection enumerates them.
      foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
      {
        var registroDetalhe1 = this.ObterRegistroDetalhe1(documento);
        listaDeRegistros.Add(registroDetalhe1);
      }
    }

    private void AdicioneTrailler(List<object> listaDeRegistros)
    {
      var trailer = this.ObterTrailer();
      listaDeRegistros.Add(trailer);
    }

    private BancoBradescoCob400HeaderPrem ObterRegistroHeaderArquivo()
    {
      // SequencialArquivo is the remittance number; SequencialRegistro draws 1 from the counter,
      // so the first detail starts at 2.
      return new BancoBradescoCob400HeaderPrem
               {
                 Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                 LiteralRemessa = "REMESSA",
                 LiteralServico = "COBRANCA",
                 TipoDeServico = "01",
                 SequencialArquivo = this.ContaCorrenteCobranca.NumeroRemessa.ToString(),
                 Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                 DataGravacao = DateTime.Today,
                 NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                 SequencialRegistro = this.ObterSequencialRegistroNoArquivo().ToString()
               };
    }

    private BancoBradescoCob400Detalhe1Prem ObterRegistroDetalhe1(DocumentoCobranca documento)
    {
      // The cast gives both branches of the conditional the base type; documents that carry an
      // invoice get the derived record with the key of their first note.
      var registroDetalhe1 = documento.GerarRegistroNotaFiscalNaRemessa ? (BancoBradescoCob400Detalhe1Prem)new BancoBradescoCob444Detalhe1Prem { ChaveNfe = this.ObterChaveNfeSeNecessario(documento) } : new BancoBradescoCob400Detalhe1Prem();

      registroDetalhe1.IdentificacaoEmpresaCedente = this.ObterIdentificacaoDaEmpresaNoBanco(documento);
      // The occurrence code comes from the account, so every detail in one file carries the same
      // action.
      registroDetalhe1.CodigoOcorrencia = this.ContaCorrenteCobranca.AcaoRemessa;
      registroDetalhe1.SeuNumero = documento.NumeroControle;
      registroDetalhe1.NossoNumero = this.ObterNossoNumero(documento);
      registroDetalhe1.DataVencimento = documento.DataVencimento;
      registroDetalhe1.NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
      registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
      // Converts the "1"/"2"/"0" string code to an int for the two-digit numeric field.
      registroDetalhe1.TipoInscricaoSacado = this.ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
      registroDetalhe1.InscricaoSacado = documento.Sacado.CnpjCpf.NoSimbols();
      registroDetalhe1.Bairro = documento.Sacado.BairroDoFavorecido.NoSimbols();
      registroDetalhe1.Cidade = documento.Sacado.Cidade.NoSimbols();
      registroDetalhe1.Uf = documento.Sacado.Uf.NoSimbols();
      registroDetalhe1.NomeSacado = documento.Sacado.Nome.NoAccents().NoSimbols();
      registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento).ToUpper();

      registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
      registroDetalhe1.Especie = documento.TipoDocumento;
      // Each detail takes exactly one number from the counter, so its position among these
      // assignments does not matter.
      registroDetalhe1.SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString();

      // Discount and interest are filled last and only overwrite the defaults when a matching
      // message exists.
      this.PreencherDesconto1(registroDetalhe1, documento);
      this.PreencherJuros(registroDetalhe1, documento);
      return registroDetalhe1;
    }

    /// <summary>
    /// Uses only the first Desconto message with Codigo 1 that is meant for the remittance, alone
    /// or together with the boleto; any other discount message is ignored.
    /// </summary>
    private void PreencherDesconto1(BancoBradescoCob400Detalhe1Prem registroDetalhe1, DocumentoCobranca documento)
    {
        var destinoMensagem = new List<DestinoMensagenEnum>
                                  { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
        var tipoMensagemDesconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(d.DestinoEnum) && d.Codigo == 1);
      if (tipoMensagemDesconto == null) return;
      registroDetalhe1.DataLimiteDesconto = tipoMensagemDesconto.Data.ToString("ddMMyy");
      registroDetalhe1.ValorDesconto = tipoMensagemDesconto.Valor;
    }

    private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
    {
      // Returns an empty key when the document has no note list or the list is empty; only the
      // first note is used.
      return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? string.Empty;
    }

    /// <summary>
    /// When the bank issues the boleto or generates the number and the action is "01", sends "0",
    /// which zero-padding turns into twelve zeros; otherwise sends the document's own number with
    /// its symbols removed.
    /// </summary>
    private string ObterNossoNumero(DocumentoCobranca documento)
    {
      return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
             this.ContaCorrenteCobranca.AcaoRemessa == "01"
               ? Zero.ToString()
               : documento.NossoNumero.NoSimbols();
    }

    private void PreencherJuros(BancoBradescoCob400Detalhe1Prem registroDetalhe1, DocumentoCobranca documento)
    {
      var destinoMensagem = new List<DestinoMensagenEnum>
                                  { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
      // Takes the first Juros message for the remittance whatever its Codigo, and uses its value
      // as the amount per day of delay.
      var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagem.Contains(x.DestinoEnum));
      if (mensagemJuros == null) return;
      registroDetalhe1.ValorPorDiaAtraso = mensagemJuros.Valor;
    }

    /// <summary>
    /// Joins address parts with fixed separators. A null part becomes empty, but its separator
    /// stays: type "RUA", street "A", number "10", no complement and bairro "CENTRO" give "RUA A,
    /// 10 - ,CENTRO". Only the outer spaces are trimmed, and the caller uppercases the result.
    /// </summary>
    private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
    {
      var enderecoCompleto = string.Concat(new[]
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
      return enderecoCompleto;
    }

    private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
    {
      // Keeps only the part of the agency before '-', so "1234-5" gives "1234" and then "01234"
      // once padded.
      var noAgencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
      noAgencia = noAgencia.PadLeft(5, '0');
      var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
      var contaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
      var digitoVerificador = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
      // For a document with a different cedente, its own agency and account replace the account
      // holder's. The account is split on '-' to get the digit, and it is zero-padded to seven digits.
      if (documento.CendenteDifBoleto)
      {
        // A blank agency on the document keeps the account holder's agency.
        noAgencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : noAgencia;
        if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
        {
          var contaConvenio = documento.ContaCedente.Split('-');
          // Clears the digit first, so an account written without '-' leaves the identification
          // one character short of 17.
          digitoVerificador = string.Empty;
          contaCorrente = contaConvenio[0].PadLeft(7, '0');
          if (contaConvenio.Length > 1)
          {
            digitoVerificador = contaConvenio[1];
          }
        }
      }

      const char ComplementoRecordTypeDetails = '0';
      // Example: carteira "9", agency "1234-5", account "98765" and digit "3" give "0" + "009" +
      // "01234" + "0098765" + "3" = "00090123400987653".
      var identificacaoDaEmpresaNoBanco = ComplementoRecordTypeDetails + carteira + noAgencia + contaCorrente + digitoVerificador;
      return identificacaoDaEmpresaNoBanco;
    }

    /// <summary>
    /// Increments before returning, so the first call returns 1.
    /// </summary>
    private int ObterSequencialRegistroNoArquivo()
    {
      var sequencial = this.SequencialRegistroArquivo + 1;
      this.SequencialRegistroArquivo = sequencial;
      return sequencial;
    }

    /// <summary>
    /// Maps CNPJ to "2" and CPF to "1"; any other value falls through to "0".
    /// </summary>
    private string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
    {
      switch (cendenteTipoDeInscricao)
      {
        case Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
          return "2";

        case Bancos.EnumTipoDeInscricaoGenerico.Cpf:
          return "1";
      }

      return "0";
    }

    private BancoBradescoCob400TrailerPrem ObterTrailer()
    {
      // Called after all details, so the trailer gets the last number, which equals the total
      // count of lines.
      var trailer = new BancoBradescoCob400TrailerPrem { SequencialArquivo = this.ObterSequencialRegistroNoArquivo().To<string>() };
      return trailer;
    }
  }
}
