/// <summary>
/// Six medical-visit states, numbered 0 to 5 in declaration order.
/// </summary>
public enum StatoVisitaMedica
{
    Aperta,
    Sospesa,
    Rinviata,
    AttesaEsito,
    Eseguita,
    Rinuncia
}
