/*
 * Stores one property name under up to three labels, and RmrName falls back to WrapperName when
 * its own value is blank.
 */
using System;

namespace MacroCommand
{

   public class NameMap
   {
      public NameMap()
      {

      }

      public NameMap( String rmrPropertyName, String rmrNameAlias, String displayName )
         : this()
      {
         RmrName = rmrPropertyName; 
         WrapperName = rmrNameAlias;
         Alias = displayName;
      }

      /// <summary>
      /// Copies only labels that are not null or whitespace and leaves the others null. It does not
      /// chain to this(), and a null nm throws at the first field access.
      /// </summary>
      public NameMap( NameMap nm )
      {
         if( !String.IsNullOrWhiteSpace( nm._rmrName ) )
         {
            _rmrName = nm.RmrName;
         }

         if( !String.IsNullOrWhiteSpace( nm.Alias ) )
         {
            Alias = nm.Alias;
         }

         if( !String.IsNullOrWhiteSpace( nm.WrapperName ) )
         {
            WrapperName = nm.WrapperName;
         }
      }


      public String Alias{ get; protected set; }
      public String WrapperName{ get; protected set; }
      private String _rmrName;
      public String RmrName
      {
         get
         {
            // A blank own name yields WrapperName. For example, an empty property name with alias
            // "Gain" reports "Gain" here and "Gain(Gain)" from ToString.
            if( String.IsNullOrWhiteSpace( _rmrName ) && !String.IsNullOrWhiteSpace( WrapperName ) )
            {
               return WrapperName;
            }

            return _rmrName;
         }
         protected set { _rmrName = value; }
      }

      public override string ToString()
      {
         return RmrName + "(" + WrapperName + ")";
      }
   }
}
