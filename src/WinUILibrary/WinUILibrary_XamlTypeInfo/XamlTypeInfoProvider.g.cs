#pragma warning disable 1591

namespace WinUILibrary.WinUILibrary_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2609")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlTypeInfoProvider
    {
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            
            lock(_xamlTypeCacheByType)
            {
                if(_xamlTypeCacheByType.TryGetValue(type, out xamlType))
                {
                    return xamlType;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if(typeIndex != -1)
                {
                    xamlType = CreateXamlType(typeIndex);
                }
                var xamlUserType = xamlType as XamlUserType;
                if(xamlType == null || ((xamlUserType != null) && xamlUserType.IsReturnTypeStub && !xamlUserType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherXamlType = CheckOtherMetadataProvidersForType(type);
                    if (otherXamlType != null)
                    {
                        if(otherXamlType.IsConstructible || xamlType == null)
                        {
                            xamlType = otherXamlType;
                        }
                    }
                }

                if (xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }
        
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if(string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            
            lock(_xamlTypeCacheByType)
            {
                if(_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
                {
                    return xamlType;
                }

                int typeIndex = LookupTypeIndexByName(typeName);
                if(typeIndex != -1)
                {
                    xamlType = CreateXamlType(typeIndex);
                }
                var xamlUserType = xamlType as XamlUserType;
                if(xamlType == null || ((xamlUserType != null) && xamlUserType.IsReturnTypeStub && !xamlUserType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherXamlType = CheckOtherMetadataProvidersForName(typeName);
                    if (otherXamlType != null)
                    {
                        if(otherXamlType.IsConstructible || xamlType == null)
                        {
                            xamlType = otherXamlType;
                        }
                    }
                }

                if (xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }

            }
            return xamlType;
        }
        
        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if(string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlMember xamlMember;

            lock (_xamlMembers)
            {
                if(_xamlMembers.TryGetValue(longMemberName, out xamlMember))
                {
                    return xamlMember;
                }
                xamlMember = CreateXamlMember(longMemberName);
                if(xamlMember != null)
                {
                    _xamlMembers.Add(longMemberName, xamlMember);
                }
            }
            return xamlMember;
        }
        
        private void InitTypeTables()
        {
            _typeNameTable = new string[24];
            _typeNameTable[0] = "WinUILibrary.ContentBox";
            _typeNameTable[1] = "Microsoft.UI.Xaml.Window";
            _typeNameTable[2] = "String";
            _typeNameTable[3] = "Microsoft.UI.Xaml.Controls.ContentDialogButton";
            _typeNameTable[4] = "Microsoft.UI.Xaml.Media.MicaBackdrop";
            _typeNameTable[5] = "Microsoft.UI.Xaml.Media.SystemBackdrop";
            _typeNameTable[6] = "Microsoft.UI.Composition.SystemBackdrops.MicaKind";
            _typeNameTable[7] = "System.Enum";
            _typeNameTable[8] = "System.ValueType";
            _typeNameTable[9] = "Object";
            _typeNameTable[10] = "WinUILibrary.ErrorWindow";
            _typeNameTable[11] = "MediaLibrary.FFmpegControl";
            _typeNameTable[12] = "Microsoft.UI.Xaml.Controls.UserControl";
            _typeNameTable[13] = "MediaLibrary.SliderControl";
            _typeNameTable[14] = "Microsoft.UI.Xaml.Controls.ContentControl";
            _typeNameTable[15] = "Boolean";
            _typeNameTable[16] = "TimeSpan";
            _typeNameTable[17] = "Single";
            _typeNameTable[18] = "WinUILibrary.VersionBox";
            _typeNameTable[19] = "Microsoft.UI.Xaml.Media.Imaging.BitmapImage";
            _typeNameTable[20] = "Microsoft.UI.Xaml.Controls.TreeViewNode";
            _typeNameTable[21] = "Microsoft.UI.Xaml.DependencyObject";
            _typeNameTable[22] = "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>";
            _typeNameTable[23] = "Int32";

            _typeTable = new global::System.Type[24];
            _typeTable[0] = typeof(global::WinUILibrary.ContentBox);
            _typeTable[1] = typeof(global::Microsoft.UI.Xaml.Window);
            _typeTable[2] = typeof(global::System.String);
            _typeTable[3] = typeof(global::Microsoft.UI.Xaml.Controls.ContentDialogButton);
            _typeTable[4] = typeof(global::Microsoft.UI.Xaml.Media.MicaBackdrop);
            _typeTable[5] = typeof(global::Microsoft.UI.Xaml.Media.SystemBackdrop);
            _typeTable[6] = typeof(global::Microsoft.UI.Composition.SystemBackdrops.MicaKind);
            _typeTable[7] = typeof(global::System.Enum);
            _typeTable[8] = typeof(global::System.ValueType);
            _typeTable[9] = typeof(global::System.Object);
            _typeTable[10] = typeof(global::WinUILibrary.ErrorWindow);
            _typeTable[11] = typeof(global::MediaLibrary.FFmpegControl);
            _typeTable[12] = typeof(global::Microsoft.UI.Xaml.Controls.UserControl);
            _typeTable[13] = typeof(global::MediaLibrary.SliderControl);
            _typeTable[14] = typeof(global::Microsoft.UI.Xaml.Controls.ContentControl);
            _typeTable[15] = typeof(global::System.Boolean);
            _typeTable[16] = typeof(global::System.TimeSpan);
            _typeTable[17] = typeof(global::System.Single);
            _typeTable[18] = typeof(global::WinUILibrary.VersionBox);
            _typeTable[19] = typeof(global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage);
            _typeTable[20] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode);
            _typeTable[21] = typeof(global::Microsoft.UI.Xaml.DependencyObject);
            _typeTable[22] = typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>);
            _typeTable[23] = typeof(global::System.Int32);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if(_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(0 == global::System.String.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if(_typeTable == null)
            {
                InitTypeTables();
            }
            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        // Activator methods
        private object Activate_4_MicaBackdrop() { return new global::Microsoft.UI.Xaml.Media.MicaBackdrop(); }
        private object Activate_11_FFmpegControl() { return new global::MediaLibrary.FFmpegControl(); }
        private object Activate_13_SliderControl() { return new global::MediaLibrary.SliderControl(); }
        private object Activate_20_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }

        // Static initializer methods
        private void StaticInitializer_0_ContentBox()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WinUILibrary.ContentBox).TypeHandle);
        }
        private void StaticInitializer_4_MicaBackdrop()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.MicaBackdrop).TypeHandle);
        }
        private void StaticInitializer_6_MicaKind()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.SystemBackdrops.MicaKind).TypeHandle);
        }
        private void StaticInitializer_7_Enum()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle);
        }
        private void StaticInitializer_8_ValueType()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle);
        }
        private void StaticInitializer_10_ErrorWindow()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WinUILibrary.ErrorWindow).TypeHandle);
        }
        private void StaticInitializer_11_FFmpegControl()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MediaLibrary.FFmpegControl).TypeHandle);
        }
        private void StaticInitializer_13_SliderControl()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MediaLibrary.SliderControl).TypeHandle);
        }
        private void StaticInitializer_16_TimeSpan()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.TimeSpan).TypeHandle);
        }
        private void StaticInitializer_18_VersionBox()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WinUILibrary.VersionBox).TypeHandle);
        }
        private void StaticInitializer_20_TreeViewNode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }
        private void StaticInitializer_22_IList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }

        // Collection add methods
        private void VectorAdd_22_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode castItem = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            collection.Add(castItem);
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];
            
            switch (typeIndex)
            {
            
            case 0:  // WinUILibrary.ContentBox
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_0_ContentBox);
                userType.AddMemberName("MyIcon");
                userType.AddMemberName("MyTitle");
                userType.AddMemberName("MyContent");
                userType.AddMemberName("Yes");
                userType.AddMemberName("No");
                userType.AddMemberName("Cancel");
                userType.AddMemberName("PrimaryButtonText");
                userType.AddMemberName("SecondaryButtonText");
                userType.AddMemberName("CloseButtonText");
                userType.AddMemberName("DefaultButton");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
                
            case 1:  // Microsoft.UI.Xaml.Window
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 2:  // String
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 3:  // Microsoft.UI.Xaml.Controls.ContentDialogButton
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 4:  // Microsoft.UI.Xaml.Media.MicaBackdrop
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Media.SystemBackdrop"));
                userType.Activator = Activate_4_MicaBackdrop;
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_4_MicaBackdrop);
                userType.AddMemberName("Kind");
                xamlType = userType;
                break;
                
            case 5:  // Microsoft.UI.Xaml.Media.SystemBackdrop
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 6:  // Microsoft.UI.Composition.SystemBackdrops.MicaKind
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_6_MicaKind);
                userType.AddEnumValue("Base", global::Microsoft.UI.Composition.SystemBackdrops.MicaKind.Base);
                userType.AddEnumValue("BaseAlt", global::Microsoft.UI.Composition.SystemBackdrops.MicaKind.BaseAlt);
                xamlType = userType;
                break;
                
            case 7:  // System.Enum
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_7_Enum);
                xamlType = userType;
                break;
                
            case 8:  // System.ValueType
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_8_ValueType);
                xamlType = userType;
                break;
                
            case 9:  // Object
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 10:  // WinUILibrary.ErrorWindow
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_10_ErrorWindow);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
                
            case 11:  // MediaLibrary.FFmpegControl
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_11_FFmpegControl;
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_11_FFmpegControl);
                userType.AddMemberName("Path");
                userType.AddMemberName("Slider");
                userType.AddMemberName("Playing");
                userType.AddMemberName("Paused");
                userType.AddMemberName("Stoped");
                userType.AddMemberName("Position");
                userType.AddMemberName("Speed");
                userType.AddMemberName("Volume");
                userType.AddMemberName("IsMuted");
                userType.AddMemberName("TotalDuration");
                userType.AddMemberName("IsAudioFile");
                userType.AddMemberName("ExistAlbum");
                userType.AddMemberName("StereoType");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
                
            case 12:  // Microsoft.UI.Xaml.Controls.UserControl
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 13:  // MediaLibrary.SliderControl
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_13_SliderControl);
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
                
            case 14:  // Microsoft.UI.Xaml.Controls.ContentControl
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 15:  // Boolean
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 16:  // TimeSpan
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_16_TimeSpan);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
                
            case 17:  // Single
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 18:  // WinUILibrary.VersionBox
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_18_VersionBox);
                userType.AddMemberName("MyTitle");
                userType.AddMemberName("Copyright");
                userType.AddMemberName("MailBtn");
                userType.AddMemberName("CheckBtn");
                userType.AddMemberName("Image");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
                
            case 19:  // Microsoft.UI.Xaml.Media.Imaging.BitmapImage
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 20:  // Microsoft.UI.Xaml.Controls.TreeViewNode
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_20_TreeViewNode;
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_20_TreeViewNode);
                userType.AddMemberName("Children");
                userType.AddMemberName("Content");
                userType.AddMemberName("Depth");
                userType.AddMemberName("HasChildren");
                userType.AddMemberName("HasUnrealizedChildren");
                userType.AddMemberName("IsExpanded");
                userType.AddMemberName("Parent");
                userType.SetIsBindable();
                xamlType = userType;
                break;
                
            case 21:  // Microsoft.UI.Xaml.DependencyObject
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
                
            case 22:  // System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>
                userType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.StaticInitializer(StaticInitializer_22_IList);
                userType.CollectionAdd = VectorAdd_22_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
                
            case 23:  // Int32
                xamlType = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;
            }

            return xamlType;
        }

        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if(_otherProviders == null)
                {
                    _otherProviders = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp;

                    xmp = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    _otherProviders.Add(xmp);
                    
                }

                return _otherProviders;
            }
        }
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType returnXamlType = null;

            foreach (var xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(typeName);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        returnXamlType = xamlType;
                    }
                }
            }
            return returnXamlType;
        }
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType returnXamlType = null;

            foreach (var xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(type);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        returnXamlType = xamlType;
                    }
                }
            }
            return returnXamlType;
        }

        private object get_0_ContentBox_MyIcon(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.MyIcon;
        }
        private void set_0_ContentBox_MyIcon(object instance, object Value)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            that.MyIcon = (global::System.String)Value;
        }
        private object get_1_ContentBox_MyTitle(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.MyTitle;
        }
        private void set_1_ContentBox_MyTitle(object instance, object Value)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            that.MyTitle = (global::System.String)Value;
        }
        private object get_2_ContentBox_MyContent(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.MyContent;
        }
        private void set_2_ContentBox_MyContent(object instance, object Value)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            that.MyContent = (global::System.String)Value;
        }
        private object get_3_ContentBox_Yes(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.Yes;
        }
        private object get_4_ContentBox_No(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.No;
        }
        private object get_5_ContentBox_Cancel(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.Cancel;
        }
        private object get_6_ContentBox_PrimaryButtonText(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.PrimaryButtonText;
        }
        private void set_6_ContentBox_PrimaryButtonText(object instance, object Value)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            that.PrimaryButtonText = (global::System.String)Value;
        }
        private object get_7_ContentBox_SecondaryButtonText(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.SecondaryButtonText;
        }
        private void set_7_ContentBox_SecondaryButtonText(object instance, object Value)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            that.SecondaryButtonText = (global::System.String)Value;
        }
        private object get_8_ContentBox_CloseButtonText(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.CloseButtonText;
        }
        private void set_8_ContentBox_CloseButtonText(object instance, object Value)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            that.CloseButtonText = (global::System.String)Value;
        }
        private object get_9_ContentBox_DefaultButton(object instance)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            return that.DefaultButton;
        }
        private void set_9_ContentBox_DefaultButton(object instance, object Value)
        {
            var that = (global::WinUILibrary.ContentBox)instance;
            that.DefaultButton = (global::Microsoft.UI.Xaml.Controls.ContentDialogButton)Value;
        }
        private object get_10_MicaBackdrop_Kind(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Media.MicaBackdrop)instance;
            return that.Kind;
        }
        private void set_10_MicaBackdrop_Kind(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Media.MicaBackdrop)instance;
            that.Kind = (global::Microsoft.UI.Composition.SystemBackdrops.MicaKind)Value;
        }
        private object get_11_FFmpegControl_Path(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Path;
        }
        private object get_12_FFmpegControl_Slider(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Slider;
        }
        private object get_13_FFmpegControl_Playing(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Playing;
        }
        private object get_14_FFmpegControl_Paused(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Paused;
        }
        private object get_15_FFmpegControl_Stoped(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Stoped;
        }
        private object get_16_FFmpegControl_Position(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Position;
        }
        private void set_16_FFmpegControl_Position(object instance, object Value)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            that.Position = (global::System.TimeSpan)Value;
        }
        private object get_17_FFmpegControl_Speed(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Speed;
        }
        private void set_17_FFmpegControl_Speed(object instance, object Value)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            that.Speed = (global::System.Single)Value;
        }
        private object get_18_FFmpegControl_Volume(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.Volume;
        }
        private void set_18_FFmpegControl_Volume(object instance, object Value)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            that.Volume = (global::System.Single)Value;
        }
        private object get_19_FFmpegControl_IsMuted(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.IsMuted;
        }
        private void set_19_FFmpegControl_IsMuted(object instance, object Value)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            that.IsMuted = (global::System.Boolean)Value;
        }
        private object get_20_FFmpegControl_TotalDuration(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.TotalDuration;
        }
        private object get_21_FFmpegControl_IsAudioFile(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.IsAudioFile;
        }
        private object get_22_FFmpegControl_ExistAlbum(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.ExistAlbum;
        }
        private object get_23_FFmpegControl_StereoType(object instance)
        {
            var that = (global::MediaLibrary.FFmpegControl)instance;
            return that.StereoType;
        }
        private object get_24_VersionBox_MyTitle(object instance)
        {
            var that = (global::WinUILibrary.VersionBox)instance;
            return that.MyTitle;
        }
        private object get_25_VersionBox_Copyright(object instance)
        {
            var that = (global::WinUILibrary.VersionBox)instance;
            return that.Copyright;
        }
        private object get_26_VersionBox_MailBtn(object instance)
        {
            var that = (global::WinUILibrary.VersionBox)instance;
            return that.MailBtn;
        }
        private object get_27_VersionBox_CheckBtn(object instance)
        {
            var that = (global::WinUILibrary.VersionBox)instance;
            return that.CheckBtn;
        }
        private object get_28_VersionBox_Image(object instance)
        {
            var that = (global::WinUILibrary.VersionBox)instance;
            return that.Image;
        }
        private object get_29_TreeViewNode_Children(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            return that.Children;
        }
        private object get_30_TreeViewNode_Content(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            return that.Content;
        }
        private void set_30_TreeViewNode_Content(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            that.Content = (global::System.Object)Value;
        }
        private object get_31_TreeViewNode_Depth(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            return that.Depth;
        }
        private object get_32_TreeViewNode_HasChildren(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            return that.HasChildren;
        }
        private object get_33_TreeViewNode_HasUnrealizedChildren(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            return that.HasUnrealizedChildren;
        }
        private void set_33_TreeViewNode_HasUnrealizedChildren(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            that.HasUnrealizedChildren = (global::System.Boolean)Value;
        }
        private object get_34_TreeViewNode_IsExpanded(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            return that.IsExpanded;
        }
        private void set_34_TreeViewNode_IsExpanded(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            that.IsExpanded = (global::System.Boolean)Value;
        }
        private object get_35_TreeViewNode_Parent(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance;
            return that.Parent;
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlMember xamlMember = null;
            global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember xMember;
            global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType userType;


            switch(longMemberName)
            {
            case "WinUILibrary.ContentBox.MyIcon":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "MyIcon", "String");
                xMember.Getter = get_0_ContentBox_MyIcon;
                xMember.Setter = set_0_ContentBox_MyIcon;
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.MyTitle":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "MyTitle", "String");
                xMember.Getter = get_1_ContentBox_MyTitle;
                xMember.Setter = set_1_ContentBox_MyTitle;
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.MyContent":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "MyContent", "String");
                xMember.Getter = get_2_ContentBox_MyContent;
                xMember.Setter = set_2_ContentBox_MyContent;
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.Yes":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Yes", "String");
                xMember.Getter = get_3_ContentBox_Yes;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.No":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "No", "String");
                xMember.Getter = get_4_ContentBox_No;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.Cancel":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Cancel", "String");
                xMember.Getter = get_5_ContentBox_Cancel;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.PrimaryButtonText":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "PrimaryButtonText", "String");
                xMember.Getter = get_6_ContentBox_PrimaryButtonText;
                xMember.Setter = set_6_ContentBox_PrimaryButtonText;
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.SecondaryButtonText":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "SecondaryButtonText", "String");
                xMember.Getter = get_7_ContentBox_SecondaryButtonText;
                xMember.Setter = set_7_ContentBox_SecondaryButtonText;
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.CloseButtonText":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "CloseButtonText", "String");
                xMember.Getter = get_8_ContentBox_CloseButtonText;
                xMember.Setter = set_8_ContentBox_CloseButtonText;
                xamlMember = xMember;
                break;
            case "WinUILibrary.ContentBox.DefaultButton":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.ContentBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "DefaultButton", "Microsoft.UI.Xaml.Controls.ContentDialogButton");
                xMember.Getter = get_9_ContentBox_DefaultButton;
                xMember.Setter = set_9_ContentBox_DefaultButton;
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Media.MicaBackdrop.Kind":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.MicaBackdrop");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Kind", "Microsoft.UI.Composition.SystemBackdrops.MicaKind");
                xMember.SetIsDependencyProperty();
                xMember.Getter = get_10_MicaBackdrop_Kind;
                xMember.Setter = set_10_MicaBackdrop_Kind;
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Path":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Path", "String");
                xMember.Getter = get_11_FFmpegControl_Path;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Slider":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Slider", "MediaLibrary.SliderControl");
                xMember.Getter = get_12_FFmpegControl_Slider;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Playing":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Playing", "Boolean");
                xMember.Getter = get_13_FFmpegControl_Playing;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Paused":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Paused", "Boolean");
                xMember.Getter = get_14_FFmpegControl_Paused;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Stoped":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Stoped", "Boolean");
                xMember.Getter = get_15_FFmpegControl_Stoped;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Position":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Position", "TimeSpan");
                xMember.Getter = get_16_FFmpegControl_Position;
                xMember.Setter = set_16_FFmpegControl_Position;
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Speed":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Speed", "Single");
                xMember.Getter = get_17_FFmpegControl_Speed;
                xMember.Setter = set_17_FFmpegControl_Speed;
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.Volume":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Volume", "Single");
                xMember.Getter = get_18_FFmpegControl_Volume;
                xMember.Setter = set_18_FFmpegControl_Volume;
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.IsMuted":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "IsMuted", "Boolean");
                xMember.Getter = get_19_FFmpegControl_IsMuted;
                xMember.Setter = set_19_FFmpegControl_IsMuted;
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.TotalDuration":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "TotalDuration", "TimeSpan");
                xMember.Getter = get_20_FFmpegControl_TotalDuration;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.IsAudioFile":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "IsAudioFile", "Boolean");
                xMember.Getter = get_21_FFmpegControl_IsAudioFile;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.ExistAlbum":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "ExistAlbum", "Boolean");
                xMember.Getter = get_22_FFmpegControl_ExistAlbum;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "MediaLibrary.FFmpegControl.StereoType":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("MediaLibrary.FFmpegControl");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "StereoType", "Boolean");
                xMember.Getter = get_23_FFmpegControl_StereoType;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.VersionBox.MyTitle":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.VersionBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "MyTitle", "String");
                xMember.Getter = get_24_VersionBox_MyTitle;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.VersionBox.Copyright":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.VersionBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Copyright", "String");
                xMember.Getter = get_25_VersionBox_Copyright;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.VersionBox.MailBtn":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.VersionBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "MailBtn", "String");
                xMember.Getter = get_26_VersionBox_MailBtn;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.VersionBox.CheckBtn":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.VersionBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "CheckBtn", "String");
                xMember.Getter = get_27_VersionBox_CheckBtn;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "WinUILibrary.VersionBox.Image":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("WinUILibrary.VersionBox");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Image", "Microsoft.UI.Xaml.Media.Imaging.BitmapImage");
                xMember.Getter = get_28_VersionBox_Image;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                xMember.Getter = get_29_TreeViewNode_Children;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Content", "Object");
                xMember.SetIsDependencyProperty();
                xMember.Getter = get_30_TreeViewNode_Content;
                xMember.Setter = set_30_TreeViewNode_Content;
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Depth", "Int32");
                xMember.SetIsDependencyProperty();
                xMember.Getter = get_31_TreeViewNode_Depth;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "HasChildren", "Boolean");
                xMember.SetIsDependencyProperty();
                xMember.Getter = get_32_TreeViewNode_HasChildren;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                xMember.Getter = get_33_TreeViewNode_HasUnrealizedChildren;
                xMember.Setter = set_33_TreeViewNode_HasUnrealizedChildren;
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "IsExpanded", "Boolean");
                xMember.SetIsDependencyProperty();
                xMember.Getter = get_34_TreeViewNode_IsExpanded;
                xMember.Setter = set_34_TreeViewNode_IsExpanded;
                xamlMember = xMember;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                userType = (global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember = new global::WinUILibrary.WinUILibrary_XamlTypeInfo.XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                xMember.Getter = get_35_TreeViewNode_Parent;
                xMember.SetIsReadOnly();
                xamlMember = xMember;
                break;
            }
            return xamlMember;
        }
        global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember>();
    }
}
