namespace msg
{
}
