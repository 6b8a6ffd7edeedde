/// <summary>
/// Plain data row for one applicant shown in the audit list.
/// </summary>
public class AuditItemVO
{
    public long id;
    public int vip;
    public int gender;
    public string name;
    public int lv;
    public int career;
    public int fighting;
    public bool isOnline;
}
