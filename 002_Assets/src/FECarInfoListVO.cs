/// <summary>
/// A ranked faction row shown by FECarInfoListCell, plus league and pixel fields.
/// </summary>
class FECarInfoListVO
{
    public int item_rank;
    public string item_name;
    public int item_resource;

    public long league_id;
    public int pixel_x;
    public int pixel_y;
}
