/*
 * Holds a named record with an Id and optional Tables and Likes numbers, where null means no
 * value.
 */
using System;
using System.Web;

namespace TopOfTable.Models
{
    public class Class
    {
       
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> Tables { get; set; }
        public Nullable<int> Likes { get; set; }



    }
}
